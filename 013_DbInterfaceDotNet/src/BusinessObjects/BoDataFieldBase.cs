/*
 * Provides the typed data fields that business objects hold. Each field keeps its own value and
 * null flag, can be bound to an underlying storage field, and can push its value into one Windows
 * Forms control. Every read first pulls the current value from the bound storage field, and every
 * write that changes the value pushes it back, so once bound the storage field leads. An effective
 * change raises the field's ValueChanged event, refreshes the control and notifies the owning
 * BoBase, which forwards it to BoManager. Counters of nested reads and writes decide when
 * ValueChanged and BeforeRead may fire.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlTypes;
using DbInterfaceDotNet.Provider;
using CutilDotNet.Translation;
using CutilDotNet.Helper;

namespace DbInterfaceDotNet.BusinessObjects
{
    public class BoDataFieldBase
    {
        #region Variables
        /// <summary>
        /// The owner, or null for a free-standing field that notifies no one.
        /// </summary>
        private BoBase boBase;
        /// <summary>
        /// The control refreshed by FillControl on each effective change; while it is null, no
        /// refresh happens.
        /// </summary>
        private Control control;
        /// <summary>
        /// Used only by the combo box fill. displayMember names the string property shown for each
        /// collection item, and valueMember names the integer property compared with this field's
        /// value.
        /// </summary>
        private string displayMember;
        private string valueMember;
        private BoCollection collection;
        /// <summary>
        /// Depth of nested getter calls, raised by BeginGetValue and lowered by EndGetValue.
        /// </summary>
        private int gettingValue;
        /// <summary>
        /// Depth of nested setter calls. Setters read the current value to compare it, and this
        /// counter lets OnBeforeRead tell that read apart from a caller's own read.
        /// </summary>
        private int settingValue;
        /// <summary>
        /// Set by every effective change and cleared only by ResetValueChanged after a successful
        /// commit.
        /// </summary>
        private bool valueHasChanged;
        #endregion Variables

        #region Properties
        public BoBase BoBase
        {
            get { return boBase; }
        }
        #endregion Properties

        #region events
        /// <summary>
        /// The base field reports no error. BoBase.OnSaveVerify treats an empty string as no error,
        /// so a subclass returns non-empty text to block the commit.
        /// </summary>
        public virtual string GetErrorText()
        {
            return "";
        }

        public delegate void ValueChangedEventHandler();
        public event ValueChangedEventHandler ValueChanged;
        /// <summary>
        /// Order matters: listeners see the new value first, then the control is refreshed, then
        /// the owner marks itself changed. The event is skipped while a getter runs. Example: a
        /// BeforeRead handler that sets Value runs with gettingValue 1, so storage, control and
        /// owner are still updated but ValueChanged is not raised.
        /// </summary>
        protected void OnValueChanged()
        {
            if (ValueChanged != null && gettingValue == 0)
            {
                ValueChanged();
            }
            valueHasChanged = true; 
            FillControl();
            if (boBase != null)
            {
                boBase.ValueChanged(this);
            }
        }

        public bool ValueHasChanged
        {
            get { return valueHasChanged; }
        }

        /// <summary>
        /// Called after a write reached the bound storage field, so the owner's DataObjectChanged
        /// is set.
        /// </summary>
        protected void OnBoundValueChanged()
        {
            if (boBase != null)
            {
                boBase.BoundValueChanged();
            }
        }


        public delegate void BeforeReadEventHandler();
        public event BeforeReadEventHandler BeforeRead;
        /// <summary>
        /// Fires only for the outermost read that is not part of a setter. Example: a caller
        /// reading Value has gettingValue 1 and settingValue 0, so it fires. The comparison read
        /// inside a Value setter runs with settingValue 1, so it does not. It runs after ReadBind.
        /// </summary>
        protected void OnBeforeRead()
        {
            if ( BeforeRead != null && settingValue == 0 && gettingValue == 1)
            {
                BeforeRead();
            }
        }

        /// <summary>
        /// Getters and setters bracket their work with a matching Begin and End pair.
        /// </summary>
        protected void BeginGetValue()
        {
            gettingValue++;
        }
        protected void EndGetValue()
        {
            gettingValue--;
        }
        protected void BeginSetValue()
        {
            settingValue++;
        }
        protected void EndSetValue()
        {
            settingValue--;
        }
        #endregion events

        #region Constructors and Destructors
        /// <summary>
        /// Adding the field to the owner's list here makes construction order the field order seen
        /// by OnSaveVerify and CopyFrom.
        /// </summary>
        public BoDataFieldBase(BoBase boBase)
        {
            this.boBase = boBase;
            if (boBase != null)
            {
                this.boBase.DataFieldList.Add(this);
            }
            gettingValue = 0;
            settingValue = 0;
            valueHasChanged = false;
        }
        #endregion Constructors and Destructors

        /// <summary>
        /// Text form of the value, used by controls and CopyFrom. A subclass that leaves one side
        /// un-overridden throws on that side.
        /// </summary>
        public virtual string DisplayValue
        {
            get { throw new ApplicationException("please override", null); }
            set { throw new ApplicationException("please override", null); }
        }
        /// <summary>
        /// An exception message built with ToString() therefore carries the display text. That text
        /// is empty for a null integer, long, float, date or date-time field.
        /// </summary>
        public override string ToString()
        {
            return DisplayValue;
        }

        #region DataToControl
        /// <summary>
        /// Goes through DisplayValue, so a null numeric or date field shows as an empty text box.
        /// </summary>
        private void FillControlTextBox(TextBox textBox)
        {
            textBox.Text = DisplayValue;
        }

        /// <summary>
        /// Radio buttons and check boxes accept only boolean fields.
        /// </summary>
        private void FillControlRadioButton(RadioButton radioButton)
        {
            BoDataFieldBoolean boDataFieldBoolean = this as BoDataFieldBoolean;

            if (boDataFieldBoolean != null)
            {
                radioButton.Checked = boDataFieldBoolean.Value;
            }
            else
            {
                throw new ApplicationException("invalid fieldtype", null);
            }
        }

        private void FillControlCheckBox(CheckBox checkBox)
        {
            BoDataFieldBoolean boDataFieldBoolean = this as BoDataFieldBoolean;

            if (boDataFieldBoolean != null)
            {
                checkBox.Checked = boDataFieldBoolean.Value;
            }
            else
            {
                throw new ApplicationException("invalid fieldtype", null);
            }
        }

        /// <summary>
        /// For string fields the list shows every collection item and the text is set freely. For
        /// integer fields, the visible item whose valueMember equals the value is selected by its
        /// index in the list.
        /// </summary>
        private void FillControlComboBox(ComboBox comboBox)
        {
            // Autocomplete offers only the entries added below to AutoCompleteCustomSource.
            global::System.Windows.Forms.AutoCompleteSource source;
            global::System.Windows.Forms.AutoCompleteMode mode;
            source = global::System.Windows.Forms.AutoCompleteSource.CustomSource;
            mode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            comboBox.AutoCompleteSource = source;
            comboBox.AutoCompleteMode = mode;
            // The field type picks the branch: string fields fill by text, integer fields by
            // selection, and any other type throws.
            BoDataFieldString boDataFieldString = this as BoDataFieldString;
            int i;

            if (boDataFieldString != null)
            {
                // The list and its suggestions are rebuilt from scratch on each fill.
                comboBox.Items.Clear();
                comboBox.AutoCompleteCustomSource.Clear();
                if (collection != null)
                {
                    for (i = 0; i < collection.Count; i++)
                    {
                        // Unlike the integer branch, items whose IsVisibleDefaultValue is false
                        // are listed too. Each display text is read twice through reflection.
                        comboBox.Items.Add(collection[i].GetPropertyAsString(displayMember));
                        comboBox.AutoCompleteCustomSource.Add(collection[i].GetPropertyAsString(displayMember));
                    }
                }
                // The text is set directly, so a value that is not in the list still shows.
                comboBox.Text = boDataFieldString.DisplayValue;
            }
            else
            {
                BoDataFieldInteger boDataFieldInteger = this as BoDataFieldInteger;
                if (boDataFieldInteger != null)
                {
                    // Clearing the selection first leaves nothing selected when the field is null
                    // or no item matches.
                    comboBox.SelectedIndex = -1;
                    comboBox.Items.Clear();
                    comboBox.AutoCompleteCustomSource.Clear();
                    if (collection != null)
                    {
                        for (i = 0; i < collection.Count; i++)
                        {
                            // Hidden items are skipped when filling the list, so SelectedIndex uses
                            // the position of the item in the list, not in the collection.
                            if (collection[i].IsVisibleDefaultValue)
                            {
                                int listIndex = comboBox.Items.Add(collection[i].GetPropertyAsString(displayMember));
                                comboBox.AutoCompleteCustomSource.Add(collection[i].GetPropertyAsString(displayMember));
                                // If several visible items match, the last one stays selected.
                                // Example: items with values 1, 2 (hidden) and 3 and a field value
                                // of 3 give list entries at 0 and 1, so SelectedIndex becomes 1.
                                if (!boDataFieldInteger.IsNull && collection[i].GetPropertyAsInteger(valueMember) == boDataFieldInteger.Value)
                                {
                                    comboBox.SelectedIndex = listIndex;
                                }
                            }
                        }
                    }
                }
                else
                {
                    throw new ApplicationException("invalid fieldtype", null);
                }
            }
        }

        /// <summary>
        /// Chooses the fill by the control's runtime type. Any other control type throws, as does a
        /// field type the chosen control cannot show.
        /// </summary>
        private void FillControl()
        {
            if (control != null)
            {
                if (control is TextBox)
                {
                    FillControlTextBox((TextBox)control);
                }
                else if (control is RadioButton)
                {
                    FillControlRadioButton((RadioButton)control);
                }
                else if (control is CheckBox)
                {
                    FillControlCheckBox((CheckBox)control);
                }
                else if (control is ComboBox)
                {
                    FillControlComboBox((ComboBox)control);
                }
                else
                {
                    throw new ApplicationException("unknown controlType");
                }
                return;
            }
        }
        #endregion DataToControl

        /// <summary>
        /// Called by BoTransaction.Commit for each field of a committed object.
        /// </summary>
        internal void ResetValueChanged()
        {
            valueHasChanged = false;
        }
    }
    
    
    /// <summary>
    /// Boolean field. Its ReadBind copies only the value, so the null flag is local and is never
    /// taken from the bound storage.
    /// </summary>
    public class BoDataFieldBoolean: BoDataFieldBase
    {
        private DataFieldBoolean dataFieldBoolean;
        private bool boolValue;
        private bool isNull;

        private void ReadBind()
        {
            if (dataFieldBoolean != null)
            {
                boolValue = dataFieldBoolean.Value;
            }
        }
        /// <summary>
        /// Writes only the value. Setting IsNull still calls this, which rewrites the unchanged
        /// value and marks the owner's bound data as changed.
        /// </summary>
        private void WriteBind()
        {
            if (dataFieldBoolean != null)
            {
                dataFieldBoolean.Value = boolValue;
                OnBoundValueChanged();
            }
        }

        /// <summary>
        /// Reading never throws: a null boolean reads as its stored value, false by default.
        /// </summary>
        public bool Value
        {
            get
            {
                // A nested read, for example from a BeforeRead handler, raises gettingValue to 2
                // and so does not fire BeforeRead again.
                BeginGetValue();
                ReadBind();
                OnBeforeRead();
                EndGetValue();
                return boolValue;
            }
            set
            {
                BeginSetValue();
                // Reads the current value through the getter, which pulls from the binding, before
                // comparing. An equal value changes nothing and fires no event.
                if (Value != value)
                {
                    boolValue = value;
                    WriteBind();
                    OnValueChanged();
                }
                EndSetValue();
            }
        }


        /// <summary>
        /// Only the getter is overridden, so assigning DisplayValue reaches the base setter and
        /// throws. The text comes from TrtMsg, with the literal defaults shown.
        /// </summary>
        public override string DisplayValue
        {
            get
            {
                if (Value)
                {
                    return TrtMsg.Get(TrtMsg.Group.General, 497, "JA");
                }
                else
                {
                    return TrtMsg.Get(TrtMsg.Group.General, 498, "NEIN");
                }
            }
        }

        public bool IsNull
        {
            get
            {
                BeginGetValue();
                ReadBind();
                OnBeforeRead();
                EndGetValue();
                return isNull;
            }
            set
            {
                BeginSetValue();
                if (IsNull != value)
                {
                    isNull = value;
                    WriteBind();
                    OnValueChanged();
                }
                EndSetValue();
            }
        }

        public BoDataFieldBoolean(BoBase boBase) : base (boBase)
        {
            boolValue = false;
            dataFieldBoolean = null;
        }
        
        public void Bind(DataFieldBoolean dataFieldBoolean)
        {
            this.dataFieldBoolean = dataFieldBoolean;
        }
    }
    
    /// <summary>
    /// Byte array field whose text form maps each byte to one character and back.
    /// </summary>
    public class BoDataFieldByteArray: BoDataFieldBase
    {
        private DataFieldByteArray dataFieldByteArray;
        private byte[] byteValue;
        private bool isNull;

        /// <summary>
        /// A null storage field leaves byteValue at its last value; only the flag changes.
        /// </summary>
        private void ReadBind()
        {
            if (dataFieldByteArray != null)
            {
                if (dataFieldByteArray.IsNull)
                {
                    isNull = true;
                }
                else
                {
                    byteValue = dataFieldByteArray.Value;
                    isNull = false;
                }
            }
        }
        private void WriteBind()
        {
            if (dataFieldByteArray != null)
            {
                if (isNull)
                {
                    dataFieldByteArray.IsNull = true;
                }
                else
                {
                    dataFieldByteArray.Value = byteValue;
                }
                OnBoundValueChanged();
            }
        }

        /// <summary>
        /// Both arrays must be non-null. Arrays of different length count as unequal without their
        /// content being compared.
        /// </summary>
        private bool EqualValues(byte[] value1, byte[] value2)
        {

            if (value1.Length != value2.Length)
            {
                return false;
            }

            for (int i = 0; i < value1.Length;  i++)
            {
                if (value1[i] != value2[i])
                {
                    return false;
                }
            }

            return true;

        }

        public byte[] Value
        {
            get
            {
                BeginGetValue();
                ReadBind();
                OnBeforeRead();
                EndGetValue();
                if (!isNull)
                {
                    return byteValue;
                }
                else
                {
                    throw new ApplicationException("BoDataFieldDate,GetValue is Null," + ToString(), null);
                }
            }
            set
            {
                BeginSetValue();
                // IsNull is tested first because the Value getter throws on a null field. With the
                // field null, the short-circuit skips the comparison and any array is stored.
                if (IsNull || (!EqualValues(Value, value)))
                {
                    // The array is kept by reference, so later changes the caller makes to it
                    // alter this field without any event.
                    byteValue = value;
                    isNull = false;
                    WriteBind();
                    OnValueChanged();
                }
                EndSetValue();
            }
        }
        
        public bool IsNull
        {
            get
            {
                BeginGetValue();
                ReadBind();
                OnBeforeRead();
                EndGetValue();
                return isNull;
            }
            set
            {
                BeginSetValue();
                if (IsNull != value)
                {
                    // Setting false keeps whatever byteValue holds from before and writes that to
                    // the binding.
                    isNull = value;
                    WriteBind();
                    OnValueChanged();
                }
                EndSetValue();
            }
        }

        /// <summary>
        /// Reads byteValue directly, without ReadBind or a null check, so it shows the last value
        /// pulled or set. For example, bytes 72 and 105 give "Hi".
        /// </summary>
        public override string DisplayValue
        {
            get 
            {
                string text = "";
                for (int i = 0; i < byteValue.Length; i++)
                {
                    text += ((char)byteValue[i]).ToString();
                }
                return text;
            }
            set 
            {
                // Each char is cast to byte, which keeps only its low eight bits, so characters
                // above 255 change on the round trip. The result goes through the Value setter, so
                // events fire only on a real change.
                byte[] b = new byte[value.Length];
                for (int i = 0; i < value.Length;  i++)
                {
                    b[i] = (byte)value[i];
                }
                Value = b;
            }
        }

        public BoDataFieldByteArray(BoBase boBase) : base(boBase)
        {
            // Starts null with an empty array, so DisplayValue gives an empty string before
            // anything is set.
            byteValue = new byte[0];
            isNull = true;
            dataFieldByteArray = null;
        }

        public void Bind(DataFieldByteArray dataFieldByteArray)
        {
            this.dataFieldByteArray = dataFieldByteArray;
        }
    }
    
    /// <summary>
    /// Date-only field: reading Value drops the time of day.
    /// </summary>
    public class BoDataFieldDate: BoDataFieldBase
    {
        private DataFieldDate dataFieldDate;
        private DateTime dateTimeValue;
        private bool isNull;

        private void ReadBind()
        {
            if (dataFieldDate != null)
            {
                if (dataFieldDate.IsNull)
                {
                    isNull = true;
                }
                else
                {
                    dateTimeValue = dataFieldDate.Value;
                    isNull = false;
                }
            }
        }
        private void WriteBind()
        {
            if (dataFieldDate != null)
            {
                if (isNull)
                {
                    dataFieldDate.IsNull = true;
                }
                else
                {
                    dataFieldDate.Value = dateTimeValue;
                }
                OnBoundValueChanged();
            }
        }


        public DateTime Value
        {
            get
            {
                BeginGetValue();
                ReadBind();
                OnBeforeRead();
                EndGetValue();
                if (!IsNull)
                {
                    // The truncation is written back into dateTimeValue, so locally the time part
                    // is gone after the first read. With a binding, the next ReadBind brings the
                    // stored value back.
                    if (dateTimeValue.Hour != 0 || dateTimeValue.Minute != 0 || dateTimeValue.Second != 0 || dateTimeValue.Millisecond != 0)
                    {
                        dateTimeValue = new DateTime(dateTimeValue.Year, dateTimeValue.Month, dateTimeValue.Day);
                    }
                    return dateTimeValue;
                }
                else
                {
                    throw new ApplicationException("BoDataFieldDate,GetValue is Null," + ToString(), null);
                }
            }
            set
            {
                BeginSetValue();
                // Value is the truncated date, so a new value with a time part always compares
                // unequal. Example: with 5 March 00:00 stored and a new value of 5 March 10:30,
                // the setter stores 10:30, writes it and raises a change, yet the next read
                // returns 5 March 00:00 again.
                if (IsNull || (Value != value))
                {
                    dateTimeValue = value;
                    isNull = false;
                    WriteBind();
                    OnValueChanged();
                }
                EndSetValue();
            }
        }

        public bool IsNull
        {
            get
            {
                BeginGetValue();
                ReadBind();
                OnBeforeRead();
                EndGetValue();
                return isNull;
            }
            set
            {
                BeginSetValue();
                if (IsNull != value)
                {
                    // Clearing null exposes whatever dateTimeValue holds, which is the
                    // construction time if nothing was ever set or read.
                    isNull = value;
                    WriteBind();
                    OnValueChanged();
                }
                EndSetValue();
            }
        }

        public BoDataFieldDate(BoBase boBase) : base(boBase)
        {
            // The initial DateTime.Now is not returned while the field is null, because Value
            // throws then.
            dateTimeValue = DateTime.Now;
            isNull = true;
            dataFieldDate = null;
        }
        
        public void Bind(DataFieldDate dataFieldDate)
        {
            this.dataFieldDate = dataFieldDate;
        }

        public override string DisplayValue
        {
            get
            {
                if (!IsNull)
                {
                    return StringHelper.DateToString(Value);
                }
                else
                {
                    return "";
                }
            }
            set
            {
                // An empty text, or one StringToDateTime cannot parse, makes the field null
                // instead of throwing.
                if (value == "")
                {
                    IsNull = true;
                }
                else
                {
                    DateTime i;
                    if (StringHelper.StringToDateTime(value,out i))
                    {
                        Value = i;
                    }
                    else
                    {
                        IsNull = true;
                    }
                }
            }
        }

        public string DisplayValueShortDate
        {
            get
            {
                if (!IsNull)
                {
                    return StringHelper.DateToShortString(Value);
                }
                else
                {
                    return "";
                }
            }
        }

        
    }
    
    /// <summary>
    /// Date-and-time field; unlike BoDataFieldDate, it keeps the time part on read.
    /// </summary>
    public class BoDataFieldDateTime: BoDataFieldBase
    {
        private DataFieldDateTime dataFieldDateTime;
        private DateTime dateTimeValue;
        private bool isNull;

        private void ReadBind()
        {
            if (dataFieldDateTime != null)
            {
                if (dataFieldDateTime.IsNull)
                {
                    isNull = true;
                }
                else
                {
                    dateTimeValue = dataFieldDateTime.Value;
                    isNull = false;
                }
            }
        }
        private void WriteBind()
        {
            if (dataFieldDateTime != null)
            {
                if (isNull)
                {
                    dataFieldDateTime.IsNull = true;
                }
                else
                {
                    dataFieldDateTime.Value = dateTimeValue;
                }
                OnBoundValueChanged();
            }
        }


        public DateTime Value
        {
            get
            {
                BeginGetValue();
                ReadBind();
                OnBeforeRead();
                EndGetValue();
                if (!isNull)
                {
                    return dateTimeValue;
                }
                else
                {
                    throw new ApplicationException("BoDataFieldDateTime,GetValue is Null," + ToString(), null);
                }
            }
            set
            {
                BeginSetValue();
                // IsNull comes first because reading Value on a null field throws.
                if (IsNull || (Value != value))
                {
                    dateTimeValue = value;
                    isNull = false;
                    WriteBind();
                    OnValueChanged();
                }
                EndSetValue();
            }
        }

        public bool IsNull
        {
            get
            {
                BeginGetValue();
                ReadBind();
                OnBeforeRead();
                EndGetValue();
                return isNull;
            }
            set
            {
                BeginSetValue();
                if (IsNull != value)
                {
                    isNull = value;
                    WriteBind();
                    OnValueChanged();
                }
                EndSetValue();
            }
        }


        public BoDataFieldDateTime(BoBase boBase) : base(boBase)
        {
            dateTimeValue = DateTime.Now;
            isNull = true;
            dataFieldDateTime = null;
        }

        public void Bind(DataFieldDateTime dataFieldDateTime)
        {
            this.dataFieldDateTime = dataFieldDateTime;
        }

        public override string DisplayValue
        {
            get
            {
                if (!IsNull)
                {
                    return StringHelper.DateTimeToString(Value);
                }
                else
                {
                    return "";
                }
            }
            set
            {
                if (value == "")
                {
                    IsNull = true;
                }
                else
                {
                    DateTime i;
                    if (StringHelper.StringToDateTime(value, out i))
                    {
                        Value = i;
                    }
                    else
                    {
                        IsNull = true;
                    }
                }
            }
        }
        /// <summary>
        /// Date-only text of the date-time value, empty when the field is null.
        /// </summary>
        public string DisplayValueDate
        {
            get
            {
                if (!IsNull)
                {
                    return StringHelper.DateToString(Value);
                }
                else
                {
                    return "";
                }
            }
        }
        public string DisplayValueShortDate
        {
            get
            {
                if (!IsNull)
                {
                    return StringHelper.DateToShortString(Value);
                }
                else
                {
                    return "";
                }
            }
        }
    }
    
    /// <summary>
    /// Float field with a display scale. The scale defaults to 2 and is taken from the bound
    /// storage field when bound.
    /// </summary>
    public class BoDataFieldFloat: BoDataFieldBase
    {
        private DataFieldFloat dataFieldFloat;
        private float floatValue;
        private bool isNull;
        private int scale;

        private void ReadBind()
        {
            if (dataFieldFloat != null)
            {
                if (dataFieldFloat.IsNull)
                {
                    isNull = true;
                }
                else
                {
                    floatValue = dataFieldFloat.Value;
                    isNull = false;
                }
                // Scale is refreshed on each read while bound, so a value set through the Scale
                // property is replaced by the storage field's scale on the next read.
                scale = dataFieldFloat.Scale;
            }
        }
        private void WriteBind()
        {
            if (dataFieldFloat != null)
            {
                if (isNull)
                {
                    dataFieldFloat.IsNull = true;
                }
                else
                {
                    dataFieldFloat.Value = floatValue;
                }
                OnBoundValueChanged();
            }
        }


        public float Value
        {
            get
            {
                BeginGetValue();
                ReadBind();
                OnBeforeRead();
                EndGetValue();
                if (!isNull)
                {
                    return floatValue;
                }
                else
                {
                    throw new ApplicationException("BoDataFieldFloat,GetValue is Null," + ToString(), null);
                }
            }
            set
            {
                BeginSetValue();
                // Floats are compared with exact equality. IsNull comes first because the getter
                // throws on null.
                if (IsNull || (Value != value))
                {
                    isNull = false;
                    floatValue = value;
                    WriteBind();
                    OnValueChanged();

                }
                EndSetValue();
            }
        }

        public bool IsNull
        {
            get
            {
                BeginGetValue();
                ReadBind();
                OnBeforeRead();
                EndGetValue();
                return isNull;
            }
            set
            {
                BeginSetValue();
                if (IsNull != value)
                {
                    isNull = value;
                    WriteBind();
                    OnValueChanged();
                }
                EndSetValue();
            }
        }

        public int Scale
        {
            get { return scale; }
            set { scale = value; }
        }

        #region Constructors and Destructors
        public BoDataFieldFloat(BoBase boBase)
            : base(boBase)
        {
            floatValue = 0;
            isNull = true;
            scale = 2;
            dataFieldFloat = null;
        }
        #endregion Constructors and Destructors

        /// <summary>
        /// Reads Scale from the argument at once, so unlike the other Bind methods this one needs a
        /// non-null argument.
        /// </summary>
        public void Bind(DataFieldFloat dataFieldFloat)
        {
            this.dataFieldFloat = dataFieldFloat;
            scale = dataFieldFloat.Scale;
        }

        public override string DisplayValue
        {
            get
            {
                if (IsNull)
                {
                    return "";
                }
                else
                {
                    // IsNull, Value and Scale are each read in turn, and each read pulls from the
                    // binding first.
                    return StringHelper.FloatToString(Value, 0, Scale);
                }
            }
            set
            {
                if (value == "")
                {
                    IsNull = true;
                }
                else
                {
                    float i;
                    if (StringHelper.StringToFloat(value,out i))
                    {
                        Value = i;
                    }
                    else
                    {
                        IsNull = true;
                    }
                }
            }
        }
    }
    
    
    
    /// <summary>
    /// Nullable integer field with the same read-through and write-through pattern as the other
    /// numeric fields.
    /// </summary>
    public class BoDataFieldInteger: BoDataFieldBase
    {
        private DataFieldInteger dataFieldInteger;
        private int intValue;
        private bool isNull;

        private void ReadBind()
        {
            if (dataFieldInteger != null)
            {
                if (dataFieldInteger.IsNull)
                {
                    isNull = true;
                }
                else
                {
                    intValue = dataFieldInteger.Value;
                    isNull = false;
                }
            }
        }
        private void WriteBind()
        {
            if (dataFieldInteger != null)
            {
                if (isNull)
                {
                    dataFieldInteger.IsNull = true;
                }
                else
                {
                    dataFieldInteger.Value = intValue;
                }
                OnBoundValueChanged();
            }
        }


        public int Value
        {
            get
            {
                BeginGetValue();
                ReadBind();
                OnBeforeRead();
                EndGetValue();
                if (!isNull)
                {
                    return intValue;
                }
                else
                {
                    throw new ApplicationException("DataFieldInteger,GetValue is Null," + ToString(), null);
                }
            }
            set
            {
                BeginSetValue();
                if (IsNull || (Value != value))
                {
                    intValue = value;
                    isNull = false;
                    WriteBind();
                    OnValueChanged();
                }
                EndSetValue();
            }
        }

        public bool IsNull
        {
            get
            {
                BeginGetValue();
                ReadBind();
                OnBeforeRead();
                EndGetValue();
                return isNull;
            }
            set
            {
                BeginSetValue();
                if (IsNull != value)
                {
                    isNull = value;
                    WriteBind();
                    OnValueChanged();
                }
                EndSetValue();
            }
        }

        /// <summary>
        /// Empty text and unparsable text both make the field null; StringHelper.StringToInt does
        /// the parsing.
        /// </summary>
        public override string DisplayValue
        {
            get
            {
                if (IsNull)
                {
                    return "";
                }
                else
                {
                    return Value.ToString();
                }
            }
            set
            {
                if (value == "")
                {
                    IsNull = true;
                }
                else
                {
                    int i;
                    if (StringHelper.StringToInt(value, out i))
                    {
                        Value = i;
                    }
                    else
                    {
                        IsNull = true;
                    }

                }
            }
        }

        #region Constructors and Destructors
        /// <summary>
        /// intValue starts at 0 but stays hidden behind the null flag until set.
        /// </summary>
        public BoDataFieldInteger(BoBase boBase): base(boBase)
        {
            isNull = true;
            dataFieldInteger = null;
        }
        #endregion Constructors and Destructors

        public void Bind(DataFieldInteger dataFieldInteger)
        {
            this.dataFieldInteger = dataFieldInteger;
        }

        /// <summary>
        /// Sets the local value directly, with no binding write, no event and no change flag. For a
        /// bound field, the next read replaces it with the storage value.
        /// </summary>
        public void Init(int value)
        {
            intValue = value;
            isNull = false;
        }
    }

    /// <summary>
    /// Marks a key field, which CopyFrom leaves untouched.
    /// </summary>
    public class BoDataFieldIntegerId : BoDataFieldInteger
    {
        public BoDataFieldIntegerId(BoBase boBase): base(boBase)
        {
        }
    }

    
    /// <summary>
    /// 64-bit counterpart of BoDataFieldInteger.
    /// </summary>
    public class BoDataFieldLong: BoDataFieldBase
    {
        private DataFieldLong dataFieldLong;
        private long intValue;
        private bool isNull;

        private void ReadBind()
        {
            if (dataFieldLong != null)
            {
                if (dataFieldLong.IsNull)
                {
                    isNull = true;
                }
                else
                {
                    intValue = dataFieldLong.Value;
                    isNull = false;
                }
            }
        }
        private void WriteBind()
        {
            if (dataFieldLong != null)
            {
                if (isNull)
                {
                    dataFieldLong.IsNull = true;
                }
                else
                {
                    dataFieldLong.Value = intValue;
                }
                OnBoundValueChanged();
            }
        }

        public long Value
        {
            get
            {
                BeginGetValue();
                ReadBind();
                OnBeforeRead();
                EndGetValue();
                if (!isNull)
                {
                    return intValue;
                }
                else
                {
                    throw new ApplicationException("DataFieldLong,GetValue is Null," + ToString(), null);
                }
            }
            set
            {
                BeginSetValue();
                if (IsNull || (Value != value))
                {
                    intValue = value;
                    isNull = false;
                    WriteBind();
                    OnValueChanged();
                }
                EndSetValue();
            }
        }

        public bool IsNull
        {
            get
            {
                BeginGetValue();
                ReadBind();
                OnBeforeRead();
                EndGetValue();
                return isNull;
            }
            set
            {
                BeginSetValue();
                if (IsNull != value)
                {
                    isNull = value;
                    WriteBind();
                    OnValueChanged();
                }
                EndSetValue();
            }
        }

        public override string DisplayValue
        {
            get
            {
                if (IsNull)
                {
                    return "";
                }
                else
                {
                    return Value.ToString();
                }
            }
            set
            {
                if (value == "")
                {
                    IsNull = true;
                }
                else
                {
                    long i;
                    if (StringHelper.StringToLong(value, out i))
                    {
                        Value = i;
                    }
                    else
                    {
                        IsNull = true;
                    }

                }
            }
        }

        #region Constructors and Destructors
        public BoDataFieldLong(BoBase boBase)
            : base(boBase)
        {
            isNull = true;
            dataFieldLong = null;
        }
        #endregion Constructors and Destructors

        public void Bind(DataFieldLong dataFieldLong)
        {
            this.dataFieldLong = dataFieldLong;
        }

        /// <summary>
        /// Takes an int, widened to long. Like the integer Init, it bypasses binding and events.
        /// </summary>
        public void Init(int value)
        {
            intValue = value;
            isNull = false;
        }
    }

    /// <summary>
    /// Text stored as a byte array, one byte per character.
    /// </summary>
    public class BoDataFieldRichText: BoDataFieldByteArray
    {
        
        /// <summary>
        /// Hides the inherited byte[] Value with a string form. Code that holds the object as a
        /// BoDataFieldByteArray still sees the array.
        /// </summary>
        public string Value
        {
            get 
            { 
                byte[]
                byteArray;
                string returnValue = "";
                // A null field reads as an empty string here instead of throwing.
                if (!IsNull)
                {
                    byteArray = base.Value;
                    for (int i = 0; i < byteArray.Length; i++)
                    {
                        returnValue += ((char)byteArray[i]).ToString();
                    }
                }
                return returnValue;
            }
            set
            {
                // Each character is cast to byte, keeping only its low eight bits. Storing goes
                // through the base setter, so change detection and events work on the bytes.
                byte[] b = new byte[value.Length];
                for (int i = 0; i < value.Length; i++)
                {
                    b[i] = (byte)value[i];
                }
                base.Value = b;
            }
        }

        #region Constructors and Destructors
        public BoDataFieldRichText(BoBase boBase)
            : base(boBase)
        {
        }
        #endregion Constructors and Destructors

        /// <summary>
        /// Hands the rich-text storage field to the byte-array Bind, which requires
        /// DataFieldRichText to be a DataFieldByteArray.
        /// </summary>
        public void Bind(DataFieldRichText dataFieldRichText)
        {
            base.Bind(dataFieldRichText);
        }

    }
}
