/*
 * Data classes for editable property values: button, string, integer, float and boolean values,
 * plus a common base for the text-edited ones. Each class creates its matching control and reports
 * that control's type name. The string, integer and float classes parse and range-check input
 * through ValueAsString and Value. These setters set Valid and keep the stored value when the
 * input is rejected. For the numeric limits, zero means no bound. The base ends any running edit
 * in its control when the item is deactivated or restored.
 */
using System;
using System.Windows.Forms;
using static utilUIDotNet.utilUI;
using CutilDotNet.Helper;
using utilUIDotNet.UserControls;
using cadUIDotNet.Manager;

namespace cadUIDotNet.Property
{
	/// <summary>
	/// Value and ValueAsString share one field, with no validation.
	/// </summary>
	public class UserControlPropertyButtonData : UserControlPropertyBaseData
	{
		private string value;

		public string Value
		{
			get { return value; }
			set { this.value = value; }
		}

		public virtual string ValueAsString
		{
			get { return this.value; }
			set { this.value = value; }
		}

		public UserControlPropertyButtonData()
			: base()
		{
			value = "";
		}

		protected override string GetControlType()
		{
			return typeof(UserControlPropertyButton).Name;
		}

		protected override UserControlElementItem GenerateControl()
		{
			return new UserControlPropertyButton();
		}

		protected override void LoadControl()
		{
			base.LoadControl();
		}
	}

	public class UserControlPropertyValueStringData : UserControlPropertyValueBaseData
	{
		private string value;

		private long maxLength;

		public string Value
		{
			get { return value; }
			set
			{
				// Null is rejected, and MaxLength 0 means no limit. Otherwise a longer string sets
				// Valid false and keeps the old value: with MaxLength 3, "abcd" is refused. A
				// negative MaxLength rejects every string.
				Valid = value != null && (MaxLength == 0 || (MaxLength > 0 && !(value.Length > MaxLength)));
				if (Valid)
					this.value = value;
			}
		}

		public override string ValueAsString
		{
			get { return value; }
			set { Value = value; }
		}

		public long MaxLength
		{
			get { return maxLength; }
			set { maxLength = value; }
		}

		public UserControlPropertyValueStringData()
			: base()
		{
			maxLength = 0;

			value = "";
		}

		protected override string GetControlType()
		{
			return typeof(UserControlPropertyValueString).Name;
		}

		protected override UserControlElementItem GenerateControl()
		{
			return new UserControlPropertyValueString();
		}

		protected override void LoadControl()
		{
			base.LoadControl();
		}
	}

	public class UserControlPropertyValueIntegerData : UserControlPropertyValueBaseData
	{
		private int value;

		private int minValue;

		private int maxValue;

		private int rangeState;

		public int Value
		{
			get { return value; }
			set
			{
				Valid = false;
				// A bound of 0 counts as unset. With MinValue 5 and MaxValue 0, the value 3 is
				// refused and 1000 is accepted.
				if ((minValue == 0 || minValue <= value) && (maxValue == 0 || maxValue >= value))
				{
					this.value = value;
					Valid = true;
				}
			}
		}

		public int MinValue
		{
			get { return minValue; }

			set
			{
				// A new minimum is kept only if it lies below a set maximum: with MaxValue 10,
				// setting MinValue to 10 or 12 is ignored.
				if (maxValue == 0 || maxValue > value)
					minValue = value;
			}
		}

		public int MaxValue
		{
			get { return maxValue; }

			set
			{
				// A new maximum is kept only if it lies above a set minimum; otherwise the old
				// maximum stays.
				if (minValue == 0 || minValue < value)
					maxValue = value;
			}
		}

		public int RangeState
		{
			get { return rangeState; }

			set
			{
				if (rangeState != value)
					rangeState = value;
			}
		}

		public override string ValueAsString
		{
			get
			{
				// In text-only style an invalid entry shows as empty instead of the last accepted
				// number.
				if (InputStyle == InputStyles.TextOnly && !Valid)
					return "";

				return StringHelper.IntToString(value);
			}
			set
			{
				int val = 0;
				// Text that does not parse sets Valid false. Text that parses still goes through
				// Value, which sets Valid false again if the number is out of range.
				Valid = StringHelper.StringToInt(value, out val);
				if (Valid)
					Value = val;
			}
		}

		public UserControlPropertyValueIntegerData()
			: base() { }

		protected override string GetControlType()
		{
			return typeof(UserControlPropertyValueInteger).Name;
		}

		protected override UserControlElementItem GenerateControl()
		{
			return new UserControlPropertyValueInteger();
		}

		protected override void LoadControl()
		{
			base.LoadControl();
		}
	}

	public class UserControlPropertyValueBaseData : UserControlPropertyBaseData
	{
		private int valueKind;

		private int maxValueWidth;

		private int minValueWidth;

		private string unit;

		private InputStyles inputStyle;


		public int ValueKind
		{
			get { return valueKind; }
			set { valueKind = value; }
		}

		/// <summary>
		/// The base reads as empty and ignores writes; the string, integer and float classes
		/// override both directions.
		/// </summary>
		public virtual string ValueAsString
		{
			get { return ""; }
			set { }
		}

		public string Unit
		{
			get { return unit; }
			set
			{
				if (unit != value)
				{
					unit = value;
				}
			}
		}

		public int MaxValueWidth
		{
			get { return maxValueWidth; }
			set { maxValueWidth = value; }
		}

		public int MinValueWidth
		{
			get { return minValueWidth; }
			set { minValueWidth = value; }
		}

		public InputStyles InputStyle
		{
			get { return inputStyle; }
			set { inputStyle = value; }
		}

		public UserControlPropertyValueBaseData()
			: base()
		{
			subItemWidth = 0;
			subItemPos = 0;
			maxValueWidth = 0;
			minValueWidth = 0;
			unit = "";
			inputStyle = InputStyles.Standard;
 		}

		public virtual bool Editing
		{
			get
			{
				// False whenever no control has been created yet.
				return Control != null && ((UserControlPropertyValueBase)Control).Editing;
			}
		}

		public override void RestoreItem(bool save)
		{
			if (Control != null && Control is UserControlPropertyValueBase)
			{
				UserControlPropertyValueBase propValueControl = (UserControlPropertyValueBase)Control;
				// Only an edit in progress is ended, and the control is then updated immediately
				// so it shows the committed text.
				if (propValueControl.Editing)
				{
					propValueControl.EndEdit();
					propValueControl.Update();
				}
			}
		}

		private int subItemWidth;
		public int SubItemWidth
		{
			get { return subItemWidth; }
			set { subItemWidth = value; }
		}
		
		private int subItemPos;
		public int SubItemPos
		{
			get { return subItemPos; }
			set { subItemPos = value; }
		}

		protected override string GetControlType()
		{
			return typeof(UserControlPropertyValueBase).Name;
		}

		protected override UserControlElementItem GenerateControl()
		{
			return new UserControlPropertyValueBase();
		}

		protected override void LoadControl()
		{
			base.LoadControl();
		}

		public override void DeactivateItem()
        {
			// Deactivation ends any edit in the value control; without such a control nothing
			// happens.
			UserControlPropertyValueBase prop = Control as UserControlPropertyValueBase;
			if (prop != null)
            {
				prop.EndEdit();
            }
		}
	}

	public class UserControlPropertyValueFloatData : UserControlPropertyValueBaseData
	{
		private double value;

		private double minValue;

		private double maxValue;

		private long rangeState;

		private int floatingLength;

		private int fillingZeros;

		public double Value
		{
			get { return value; }
			set
			{
				Valid = false;
				// Same bound rule as the integer class: 0d means unset, so with MinValue 0 and
				// MaxValue 2.5, the value -7 is accepted and 3 is refused.
				if ((minValue == 0d || minValue <= value) && (maxValue == 0d || maxValue >= value))
				{
					this.value = value;
					Valid = true;
				}
			}
		}

		public override string ValueAsString
		{
			get
			{
				if (InputStyle == InputStyles.TextOnly && !Valid)
					return "";

				// Rounds to FloatingLength decimals first: with the default of 3, 1.23456 becomes
				// 1.235.
				double roundedValue = Math.Round(value, floatingLength);
				string stringValue = StringHelper.DoubleToString(roundedValue, 0, -1);
				string[] splitList = stringValue.Split(new string[] { StringHelper.GetDecimalSeparator() }, StringSplitOptions.None);
				// When the formatted text has no fraction part, or fewer digits than FillingZeros,
				// it is formatted again with FillingZeros passed to DoubleToString.
				if ((splitList.Length < 2) || (splitList[1].Length < fillingZeros))
					return StringHelper.DoubleToString(roundedValue, 0, fillingZeros);

				return stringValue;
			}

			set 
			{
				double val = 0;
				// Surrounding spaces are trimmed before parsing; null is passed to the parser
				// unchanged.
				if (value != null)
					value = value.Trim();
				Valid = StringHelper.StringToDouble(value, out val);
				if (Valid)
					Value = val;
			}
		}


		public double MinValue
		{
			get { return minValue; }

			set
			{
				if (maxValue == 0d || maxValue > value)
					minValue = value;
			}
		}

		public double MaxValue
		{
			get { return maxValue; }

			set
			{
				if (minValue == 0d || minValue < value)
					maxValue = value;
			}
		}

		public long RangeState
		{
			get { return rangeState; }

			set
			{
				if (rangeState != value)
					rangeState = value;
			}
		}

		public int FloatingLength
		{
			get { return floatingLength; }

			set
			{
				// Zero or negative lengths are ignored, so rounding always keeps at least one
				// decimal.
				if (value > 0)
					floatingLength = value;
			}
		}

		public int FillingZeros
		{
			get { return fillingZeros; }
			set { fillingZeros = value; }
		}

		public UserControlPropertyValueFloatData()
			: base()
		{
			// Defaults: round to three decimals and show at least one.
			floatingLength = 3;
			fillingZeros = 1;
		}

		protected override string GetControlType()
		{
			return typeof(UserControlPropertyValueFloat).Name;
		}

		protected override UserControlElementItem GenerateControl()
		{
			return new UserControlPropertyValueFloat();
		}

		protected override void LoadControl()
		{
			base.LoadControl();
		}
	}

	public class UserControlPropertyBooleanData : UserControlPropertyBaseData
	{
		private bool value;

		/// <summary>
		/// A plain flag: setting it neither touches Valid nor raises ValueChanged.
		/// </summary>
		public bool Value
		{
			get { return value; }
			set { this.value = value; }
		}

		public UserControlPropertyBooleanData()
			: base() { }

		protected override string GetControlType()
		{
			return typeof(UserControlPropertyBoolean).Name;
		}

		protected override UserControlElementItem GenerateControl()
		{
			return new UserControlPropertyBoolean();
		}

		protected override void LoadControl()
		{
			base.LoadControl();
		}
	}
}
