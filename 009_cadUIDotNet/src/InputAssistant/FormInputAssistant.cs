/*
 * Shows a small borderless form of numeric input fields that the user types point coordinates into
 * while a point is being picked: relative or absolute X, Y and Z deltas, a distance, an angle, a
 * bottom or top height, an info text and up to four caller-defined values. The host feeds it
 * through UpdateContent with the cursor position, the last point, a circle center and a radius,
 * and the form derives distance and angle either in a straight line or along that circle. When an
 * edited field loses focus, UpdateOtherValues recomputes the unlocked fields from the edited one,
 * and the host is told through CallbackValuesChanged. ShowMode decides which fields are active in
 * UpdatePropertyList, and UpdateForm stacks them, places the buttons and resizes the window. All
 * fields live in propList in a fixed index order, and userPropList shares the last four of them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CutilDotNet.Helper;
using CutilDotNet.Translation;
using CutilDotNet.Types;
using CutilDotNet.Util;
using utilUIDotNet;
using utilUIDotNet.Controls;
using utilUIDotNet.Forms;

namespace cadUIDotNet.InputAssistant
{
    /// <summary>
    /// The form paints its own caption and frame. Its fields are UserControlProperty controls
    /// created in code, and its only designer controls are the OK and options buttons.
    /// </summary>
    public class FormInputAssistant : FormBase
    {
        /// <summary>
        /// Host notifications. Each one is raised with a fresh DotNetCallbackArgs, and only when a
        /// handler is attached. CallbackFix carries an Int32 "Fix" of 0. CallbackCalculate carries
        /// a "Text" string and is read back for a real "Result".
        /// </summary>
        public event DotNetCallbackEventHandler CallbackFix = null;
        public event DotNetCallbackEventHandler CallbackKeyPressed = null;
        public event DotNetCallbackEventHandler CallbackTextChanged = null;
        public event DotNetCallbackEventHandler CallbackValuesChanged = null;
        public event DotNetCallbackEventHandler CallbackConfirmed = null;
        public event DotNetCallbackEventHandler CallbackCircleDirChanged = null;
        public event DotNetCallbackEventHandler CallbackCalculate = null;

        #region Attributes
        /// <summary>
        /// Indices into propList. CreatePropertyList builds the fields in exactly this order, so
        /// each constant is also the field's position and its TabIndex.
        /// </summary>
        private const int PropH = 0;
        private const int PropV = 1;
        private const int PropZ = 2;
        private const int PropDist = 3;
        private const int PropAngle = 4;
        private const int PropBottomTop = 5;
        private const int PropInfo = 6;

        /// <summary>
        /// PropCount is 6 + 1 + 4 = 11. Indices 7 to 10 are the caller-defined fields named user0
        /// to user3.
        /// </summary>
        private const int PropLast = PropInfo;
        private const int UserPropCount = 4;
        private const int PropCount = PropLast + 1 + UserPropCount;

        /// <summary>
        /// Only while this is true does changing FixedState switch field editability and the OK
        /// button.
        /// </summary>
        private bool interactive;
        private bool showCaption;
        private string caption;
        /// <summary>
        /// Cached height of the caption text in the current font. It is refreshed by the Caption
        /// and Font setters and read through CaptionHeight.
        /// </summary>
        private int captionHeight;
        private int topSpace;
        private int frameSize;
        /// <summary>
        /// oldShowMode keeps the mode that was active before an automatic switch to Cartesian3D. A
        /// value of None means there is nothing to restore.
        /// </summary>
        private ShowMode showMode;
        private ShowMode oldShowMode;

        /// <summary>
        /// propList holds every field in index order. userPropList holds references to the same
        /// four trailing instances, so changing one changes the other.
        /// </summary>
        private List<UserControlProperty> propList;
        private List<UserControlProperty> userPropList;
        private bool showPropCaptions;
        /// <summary>
        /// While fixed, the fields are editable, the OK button shows and the window is resized to
        /// its content on each UpdateForm.
        /// </summary>
        private bool fixedState;
        private bool showLocked;
        private bool locksDisabled;
        private int decPlaces;
        private string angleUnit;
        private ushort surveyorType;
        /// <summary>
        /// Tolerance for near-zero tests in the trigonometry. It also decides whether Radius counts
        /// as a circle.
        /// </summary>
        private double epsilon;
        /// <summary>
        /// Reference point the X, Y and Z deltas are measured from. The setter hands each
        /// coordinate to its field as RealValueDelta.
        /// </summary>
        private Point3DF ptRefUserHVZ;
        /// <summary>
        /// ptCenter and radius describe the circle used by the arc calculations. A radius not above
        /// Epsilon means straight-line calculations.
        /// </summary>
        private Point3DF ptCenter;
        private double radius;
        /// <summary>
        /// Direction state for arc input: 0 is undecided, and 1, 2, -1 and -2 are set by
        /// UpdateContent. Only the sign is used by the arc formulas, with a negative sign negating
        /// the swept angle.
        /// </summary>
        private short circleDir;
        private double origBottomTop;
        /// <summary>
        /// Takes the values 0, 1 and -1. At 1 only the distance field is editable. At -1 that
        /// restriction was ended by the user moving to or typing into another field. Leaving the
        /// fixed state resets -1 to 0.
        /// </summary>
        private int onlyDistEnabled;
        /// <summary>
        /// At 0 the list-separator key is an ordinary key. Above 0 it acts like Tab. At 2, with a
        /// comma separator, the numeric-pad decimal key does too.
        /// </summary>
        private ushort useListSepAsTab;
        private bool autoUpdate;
        private bool autoZ;

        /// <summary>
        /// The field that most recently lost focus. LastEditField and RestoreEditing read it.
        /// </summary>
        private UserControlProperty lastTextBoxValueLostFocus;
        /// <summary>
        /// Set in TextBoxValueKeyDown when the separator key was used for navigation, so that the
        /// matching KeyPress is swallowed and the separator is never typed into the next field.
        /// </summary>
        private bool suppressKeyPressEvent;

        private ControlFlatButton buttonOptions;
        private ControlFlatButton buttonOK;

        private IContainer components = null;
        #endregion


        #region Properties
        public string Caption
        {
            get => caption;

            set
            {
                if (caption != value)
                {
                    caption = value;
                    // The caption height is remeasured only when the text really changes. It uses
                    // the current Font, and the Font setter does the same for font changes.
                    using (Graphics g = CreateGraphics()) { captionHeight = (int)g.MeasureString(caption, Font).Height; };
                }
            }
        }

        public int CaptionHeight
        {
            get
            {
                // When the caption is hidden it takes no space, so PropertiesStartHeight falls
                // back to just the frame.
                if (ShowCaption)
                {
                    return captionHeight;
                }
                else
                {
                    return 0;
                }
            }
        }
        public new Font Font
        {
            get => base.Font;

            set
            {
                if (base.Font != value)
                {
                    base.Font = value;
                    using (Graphics g = CreateGraphics()) { captionHeight = (int)g.MeasureString(caption, base.Font).Height; };
                }
            }
        }

        public bool ShowCaption
        {
            get => showCaption;

            // Changing this does not relayout by itself. The new PropertiesStartHeight takes
            // effect on the next UpdateForm or UpdateWindowRect.
            set { if (showCaption != value) { showCaption = value; } }
        }

        public bool ShowPropertyCaptions
        {
            get => showPropCaptions;

            set
            {
                if (showPropCaptions != value)
                {
                    showPropCaptions = value;

                    // The flag is pushed into every field, user fields included, before the layout
                    // is rebuilt, because field sizes feed ClientWidth and ClientHeight.
                    foreach (UserControlProperty prop in propList)
                    {
                        prop.ShowCaption = value;
                    }
                    UpdateForm();
                }
            }
        }

        public ShowMode ShowMode
        {
            get => showMode;

            set
            {
                if (showMode != value)
                {
                    showMode = value;

                    // The user fields are switched off first, so a mode change hides them until
                    // SetUserProperty activates them again. UpdatePropertyList then activates the
                    // preset fields of the new mode, and UpdateForm restacks them.
                    DeactivateUserProperties();
                    UpdatePropertyList();
                    UpdateForm();
                }
            }
        }

        public ShowMode OldShowMode
        {
            get => oldShowMode;

            set => oldShowMode = value;
        }

        public bool IsInteractive
        {
            get => interactive;

            set => interactive = value;
        }

        public bool FixedState
        {
            get => fixedState;

            set
            {
                if (fixedState != value)
                {
                    // restore old show mode if necessary
                    if (!value && OldShowMode != ShowMode.None)
                    {
                        ShowMode = OldShowMode;
                        OldShowMode = ShowMode.None;
                    }

                    // clear readonly mode for distance
                    if (OnlyDistEnabled == -1)
                    {
                        // The OnlyDistEnabled setter calls EnableProperties with the old
                        // fixedState. The interactive branch below reapplies editability with the
                        // new value.
                        OnlyDistEnabled = 0;
                    }

                    fixedState = value;

                    if (interactive)
                    {
                        // Editability, layout and the OK button follow the new state only for an
                        // interactive form. A non-interactive form keeps its current fields as
                        // they are.
                        EnableProperties(value);
                        UpdateForm();
                        buttonOK.Visible = value;
                    }
                }
            }
        }

        public bool LocksDisabled
        {
            get => locksDisabled;

            set
            {
                if (locksDisabled != value)
                {
                    locksDisabled = value;

                    // Recomputes whether the lock buttons are shown. That can relayout through
                    // ShowLocked.
                    UpdateLockedButtons();
                }
            }
        }

        public int DecPlaces
        {
            get => decPlaces;

            set
            {
                if (decPlaces != value)
                {
                    decPlaces = value;

                    // Only the fields' display precision changes. No relayout is done.
                    foreach (UserControlProperty prop in propList)
                    {
						prop.DecPlaces = value;
					}
                }
            }
        }

        public string AngleUnit
        {
            get => angleUnit;

            set 
            { 
                if (angleUnit != value)
                {
                    angleUnit = value;

                    // The guard protects against a propList that does not hold all of the preset
                    // entries.
                    if (PropAngle < propList.Count)
                    {
                        propList[PropAngle].RealValueUnit = value;
                    }
                }
            }
        }

        public ushort SurveyorType
        {
            get => surveyorType;

            set
            {
                if (surveyorType != value)
                {
                    // Captions are swapped only when the value crosses between zero and nonzero.
                    // With a nonzero type the x field is captioned as Y and the y field as X,
                    // while both keep their x and y icons. A change from one nonzero value to
                    // another only stores the value.
                    if ((surveyorType == 0 && value != 0) ||
                        (surveyorType != 0 && value == 0)
                    )
                    {
                        // update property captions
                        if (PropH < propList.Count)
                        {
                            propList[PropH].ClearPropertyModes();
                            if (value == 0)
                            {
                                propList[PropH].AddPropertyMode("property_icons_xrel_", TrtMsg.Get(TrtMsg.Group.cadUIDotNet, 10012, "X-Koord (rel)"));
                                propList[PropH].AddPropertyMode("property_icons_xabs_", TrtMsg.Get(TrtMsg.Group.cadUIDotNet, 10013, "X-Koord (abs)"));
                            }
                            else
                            {
                                propList[PropH].AddPropertyMode("property_icons_xrel_", TrtMsg.Get(TrtMsg.Group.cadUIDotNet, 10014, "Y-Koord (rel)"));
                                propList[PropH].AddPropertyMode("property_icons_xabs_", TrtMsg.Get(TrtMsg.Group.cadUIDotNet, 10015, "Y-Koord (abs)"));
                            }
                        }

                        if (PropV < propList.Count)
                        {
                            propList[PropV].ClearPropertyModes();
                            if (value == 0)
                            {
                                propList[PropV].AddPropertyMode("property_icons_yrel_", TrtMsg.Get(TrtMsg.Group.cadUIDotNet, 10014, "Y-Koord (rel)"));
                                propList[PropV].AddPropertyMode("property_icons_yabs_", TrtMsg.Get(TrtMsg.Group.cadUIDotNet, 10015, "Y-Koord (abs)"));
                            }
                            else
                            {
                                propList[PropV].AddPropertyMode("property_icons_yrel_", TrtMsg.Get(TrtMsg.Group.cadUIDotNet, 10012, "X-Koord (rel)"));
                                propList[PropV].AddPropertyMode("property_icons_yabs_", TrtMsg.Get(TrtMsg.Group.cadUIDotNet, 10013, "X-Koord (abs)"));
                            }
                        }
                    }

                    // The value is stored after the captions are rebuilt, because the crossing
                    // test above compares against the old value.
                    surveyorType = value;
                }
            }
        }

        public double Epsilon
        {
            get => epsilon;

            set => epsilon = value;
        }

        public Point3DF ReferencePointUserHVZ
        {
            get => ptRefUserHVZ;

            set
            {
                // Fields are touched only when the point really differs. For example, Reset
                // assigning a new default point leaves them alone if the reference was already the
                // default point.
                if (!ptRefUserHVZ.Equals(value))
                {
                    ptRefUserHVZ = value;

                    if (PropH < propList.Count)
                    {
                        propList[PropH].RealValueDelta = value.X;
                    }
                    if (PropV < propList.Count)
                    {
                        propList[PropV].RealValueDelta = value.Y;
                    }
                    if (PropZ < propList.Count)
                    {
                        propList[PropZ].RealValueDelta = value.Z;
                    }
                }
            }
        }

        public Point3DF CenterPoint
        {
            get => ptCenter;

            set => ptCenter = value;
        }

        public double Radius
        {
            get => radius;

            set => radius = value;
        }

        public short CircleDir
        {
            get => circleDir;

            set
            {
                // The change callback fires only when the sign class flips between non-negative
                // and negative. For example, 0 to 1 is silent, while 1 to -1 or -2 to 0 raises
                // CallbackCircleDirChanged.
                bool change = (circleDir >= 0);
                circleDir = value;
                if ((change && circleDir < 0) || (!change && circleDir >= 0))
                {
                    // invalidate the circle direction
                    if (CallbackCircleDirChanged != null)
                    {
                        DotNetCallbackArgs args = new DotNetCallbackArgs();
                        CallbackCircleDirChanged(this, args);
                    }
                }
            }
        }

        public double OriginalBottomTop
        {
            get => origBottomTop;

            set 
            { 
                // The original bottom or top height becomes the bottomtop field's RealValueDelta,
                // in the same way the reference point does for X, Y and Z.
                if (origBottomTop != value)
                {
                    origBottomTop = value;

                    if (PropBottomTop < propList.Count)
                    {
                        propList[PropBottomTop].RealValueDelta = value;
                    }
                }
            }
        }

        public int OnlyDistEnabled
        {
            get => onlyDistEnabled;

            set
            {
                // Any change reapplies editability for the current fixed state. It also recomputes
                // lock-button visibility, which is hidden while the value is 1.
                if (onlyDistEnabled != value)
                {
                    onlyDistEnabled = value;

                    EnableProperties(FixedState);

                    UpdateLockedButtons();
				}
            }
        }

        public ushort UseListSepAsTab 
        { 
            get => useListSepAsTab; 
            
            set => useListSepAsTab = value; 
        }

        public bool AutoUpdate 
        { 
            get => autoUpdate; 

            set => autoUpdate = value; 
        }

        public bool AutoZ
        {
            get => autoZ;

            set => autoZ = value;
        }

        /// <summary>
        /// Client width
        /// </summary>
        public int ClientWidth
        {
            get
            {
                // Width is the first active field's width plus the frame on both sides, so all
                // fields are taken to share one width. With frame 1 and a 120-pixel field this
                // gives 122. With no active field it is just 2 * FrameSize.
                int width = 2 * FrameSize;

                // properties
                foreach(UserControlProperty prop in propList)
                {
                    if (prop.Active)
                    {
                        width += prop.Width;
                        break;
                    }
                }

                return width;
            }
        }

        /// <summary>
        /// Client height
        /// </summary>
        public int ClientHeight
        {
            get
            {
                // Height is the bottom frame, plus the OK button row when fixed, plus the start
                // offset and every active field. For example, frame 1, no caption, fixed, a
                // 13-pixel button and two 20-pixel fields give 1 + 13 + 1 + 40 = 55.
                int height = FrameSize;

                // buttons
                if (fixedState)
                {
                    height += buttonOK.Height;
                }

                // properties
                height += PropertiesStartHeight;
                foreach (UserControlProperty prop in propList)
                {
                    if (prop.Active)
                    {
                        height += prop.Height;
                    }
                }
                return height;
            }
        }

        /// <summary>
        /// Top space above properties when caption shown
        /// </summary>
        public int TopSpace => topSpace;

        public int FrameSize
        {
            get => frameSize;

            set 
            { 
                if (frameSize != value)
                {
                    frameSize = value; 
                } 
            }
        }

        /// <summary>
        /// Offset of the first field. With caption height 15, TopSpace 3 and FrameSize 1 it is 19,
        /// and without a caption it is 1.
        /// </summary>
        public int PropertiesStartHeight
        {
            get
            {
                if (ShowCaption)
                {
                    return CaptionHeight + TopSpace + FrameSize;
                }
                else
                {
                    return FrameSize;
                }
            }
        }

        /// <summary>
        /// The delta accessors read and write the RealValue of their fixed-index field. When that
        /// field is missing, the getter returns 0 and the setter does nothing.
        /// </summary>
        public double DeltaUserH
        {
            get
            {
                if (PropH < propList.Count)
                {
                    return (propList[PropH].RealValue);
                }
                else
                {
                    return 0;
                }
            }

            set
            {
                if (PropH < propList.Count)
                {
                    propList[PropH].RealValue = value;
                }
            }
        }

        public double DeltaUserV
        {
            get
            {
                if (PropV < propList.Count)
                {
                    return (propList[PropV].RealValue);
                }
                else
                {
                    return 0;
                }
            }

            set
            {
                if (PropV < propList.Count)
                {
                    propList[PropV].RealValue = value;
                }
            }
        }

        public double DeltaUserZ
        {
            get
            {
                if (PropZ < propList.Count)
                {
                    return (propList[PropZ].RealValue);
                }
                else
                {
                    return 0;
                }
            }

            set
            {
                if (PropZ < propList.Count)
                {
                    propList[PropZ].RealValue = value;
                }
            }
        }

        public double Distance
        {
            get
            {
                if (PropDist < propList.Count)
                {
                    return (propList[PropDist].RealValue);
                }
                else
                {
                    return 0;
                }
            }

            set
            {
                if (PropDist < propList.Count)
                {
                    propList[PropDist].RealValue = value;
                }
            }
        }

        public double Angle
        {
            get
            {
                if (PropAngle < propList.Count)
                {
                    return (propList[PropAngle].RealValue);
                }
                else
                {
                    return 0;
                }
            }

            set
            {
                if (PropAngle < propList.Count)
                {
                    propList[PropAngle].RealValue = value;
                }
            }
        }

        /// <summary>
        /// The info field holds text rather than a number, so this uses StringValue, and the getter
        /// returns an empty string when the field is missing.
        /// </summary>
        public string InfoText
        {
            get
            {
                if (PropInfo < propList.Count)
                {
                    return propList[PropInfo].StringValue;
                }
                else
                {
                    return "";
                }
            }

            set
            {
                if (PropInfo < propList.Count)
                {
                    propList[PropInfo].StringValue = value;
                }
            }
        }

        public double BottomTop
        {
            get
            {
                if (PropBottomTop < propList.Count)
                {
                    return propList[PropBottomTop].RealValue;
                }
                else
                {
                    return 0;
                }
            }

            set
            {
                if (PropBottomTop < propList.Count)
                {
                    propList[PropBottomTop].RealValue = value;
                }
            }
        }

        /// <summary>
        /// Pushed into every field and followed by a relayout. UpdateLockedButtons is the usual
        /// writer.
        /// </summary>
        public bool ShowLocked
        {
            get => showLocked;

            set
            {
                if (showLocked != value)
                {
                    showLocked = value;

                    foreach (UserControlProperty prop in propList)
                    {
                        prop.ShowLocked = value;
                    }

                    UpdateForm();
                }
            }
        }

        /// <summary>
        /// A missing field counts as locked, so the update logic never tries to write a value into
        /// it.
        /// </summary>
        public bool LockedDeltaUserH => PropH >= propList.Count || propList[PropH].Locked;

        public bool LockedDeltaUserV => PropV >= propList.Count || propList[PropV].Locked;

        public bool LockedDeltaUserZ => PropZ >= propList.Count || propList[PropZ].Locked;

        public bool LockedDistance => PropDist >= propList.Count || propList[PropDist].Locked;

        public bool LockedAngle => PropAngle >= propList.Count || propList[PropAngle].Locked;

        public bool LockedBottomTop => PropBottomTop >= propList.Count || propList[PropBottomTop].Locked;

        /// <summary>
        /// Name of the field that last lost focus, such as "x" or "dist". It is empty before any
        /// field has lost focus.
        /// </summary>
        public string LastEditField
        {
            get
            {
                if (lastTextBoxValueLostFocus == null)
                {
                    return "";
                }
                else
                {
                    return lastTextBoxValueLostFocus.Name;
                }
            }
        }
        #endregion

        
        /// <summary>
        /// Construction order matters: the fields and lists must exist before UpdatePropertyList
        /// and UpdateForm run at the end.
        /// </summary>
        public FormInputAssistant() : base(false)
        {
            // The font is set through base, so the overriding Font setter and its caption
            // measuring are skipped. The caption is measured later by ResetCaption.
            base.Font = utilUI.Fonts.SmallFont;

            // All drawing happens in FormInputAssistant_Paint on a double-buffered surface, which
            // avoids flicker when the form is refreshed during mouse moves.
            SetStyle(
                ControlStyles.UserPaint | 
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer | 
                ControlStyles.OptimizedDoubleBuffer, true
            );

            InitializeComponent();

            utilUIDotNet.Util.ResourceImageList resList = utilUI.ResourceImageList;
            // The button icons are fetched at the DPI-scaled tiny-button size, so they match the
            // scaled 13-pixel designer buttons.
            Size buttonSize = utilUI.DpiScale.ScaledSize(utilUI.TinyButtonSize);
            buttonOK.Image = resList.GetBitmap("property_icons_accept_", buttonSize.Width, buttonSize.Height, utilUI.Colors.TransparencyImage);
            buttonOptions.Image = resList.GetBitmap("navi_down_", buttonSize.Width, buttonSize.Height, utilUI.Colors.TransparencyImage);

            interactive = true;
            showCaption = false;
            // showCaption is set directly before this call, and the Caption setter measures the
            // default caption text in the small font.
            ResetCaption();
            topSpace = 3;
            frameSize = 1;

            showMode = ShowMode.CartesianPolar;
            oldShowMode = ShowMode.None;

            // Both lists must exist before UpdatePropertyList builds the 11 fields.
            propList = new List<UserControlProperty>();
            userPropList = new List<UserControlProperty>();

            showPropCaptions = false;
            showLocked = false;
            locksDisabled = false;

            fixedState = false;

            decPlaces = 2;
            angleUnit = "rad";
            surveyorType = 0;
            epsilon = 1E-9;

            ptRefUserHVZ = new Point3DF();
            ptCenter = new Point3DF();
            radius = 0;
            circleDir = 0;

            origBottomTop = 0;

            onlyDistEnabled = 0;
            useListSepAsTab = 1;
            autoUpdate = true;
            autoZ = true;

            lastTextBoxValueLostFocus = null;
            suppressKeyPressEvent = false;

            // The OK button starts hidden because fixedState starts false. The options button
            // stays hidden from here on.
            buttonOK.Visible = fixedState;
            buttonOptions.Visible = false;

            // Builds all 11 fields and activates those for CartesianPolar, which are x, y, dist
            // and angle. UpdateForm then stacks them.
            UpdatePropertyList();
            UpdateForm();
        }

        protected override void Dispose(bool disposing)
        {
            // The field controls are unhooked and disposed here, ahead of the designer components
            // and the base form.
            ClearPropertyList();

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Moves input into a named field. A name with no matching field is ignored.
        /// </summary>
        public void SetPropertyText(string propName, string propText, bool setCursor, bool resetValues)
        {
            // index
            int index = FindProperty(propName);

            // set text
            if (index != -1)
            {
                // check if only distance mode can be changed to library calculation
                if (OnlyDistEnabled == 1 && index != PropDist && propList[index].Active)
                {
                    OnlyDistEnabled = -1;
                }

                // Read-only fields are left untouched, including their reset.
                if (propList[index].Editable)
                {
                    // Only for x, y or z: the unlocked deltas are cleared, and distance and angle
                    // are recomputed from them. For example, with no circle and zero deltas,
                    // distance becomes 0 and CalcAngleFromXY keeps the current angle.
                    if (resetValues)
                    {
                        // reset properties
                        if (propName == "x" || propName == "y" || propName == "z")
                        {
                            if (!LockedDeltaUserH)
                            {
                                DeltaUserH = 0;
                            }
                            if (!LockedDeltaUserV)
                            {
                                DeltaUserV = 0;
                            }
                            if (!LockedDeltaUserZ)
                            {
                                DeltaUserZ = 0;
                            }

                            if (Radius > Epsilon)
                            {
                                if (!LockedDistance)
                                {
                                    Distance = CalcDistanceFromCircleXY();
                                }
                                if (!LockedAngle)
                                {
                                    Angle = CalcAngleFromCircleXY();
                                }
                            }
                            else
                            {
                                if (!LockedDistance)
                                {
                                    Distance = CalcDistanceFromXY();
                                }
                                if (!LockedAngle)
                                {
                                    Angle = CalcAngleFromXY();
                                }
                            }
                        }
                    }

                    // SetText comes after the reset so that the recomputation above cannot
                    // overwrite the new text.
                    propList[index].SetText(propText, setCursor);
                }
            }
        }

        /// <summary>
        /// An index beyond the four user fields is ignored by the setters and gives an empty string
        /// or 0 from the getters.
        /// </summary>
        public void UserText(int index, string value)
        {
            if (index >= userPropList.Count)
            {
                return;
            }

            userPropList[index].StringValue = value;
        }

        public string UserText(int index)
        {
            if (index >= userPropList.Count)
            {
                return "";
            }
            return userPropList[index].StringValue;
        }

        public void UserValue(int index, double value)
        {
            if (index >= userPropList.Count)
            {
                return;
            }

            userPropList[index].RealValue = value;
        }

        public double UserValue(int index)
        {
            if (index >= userPropList.Count)
            {
                return 0;
            }

            return userPropList[index].RealValue;
        }

        /// <summary>
        /// Returns the RealValue of the first field whose name matches exactly, using an ordinal,
        /// case-sensitive comparison, or 0 when no name matches.
        /// </summary>
        public double Value(string propName)
        {
            foreach (UserControlProperty prop in propList)
            {
                if (prop.Name.Equals(propName))
                {
                    return prop.RealValue;
                }
            }
            return 0;
        }

        public void SetPropertyMode(string propName, int propMode)
        {
            // index
            int index = FindProperty(propName);

            // set mode
            if (index != -1)
            {
                propList[index].PropertyMode = propMode;
            }
        }

        /// <summary>
        /// Only x, y, z and bottomtop have a relative and an absolute mode. Their default becomes
        /// 1, the absolute mode added second, or 0, the relative mode, and each field is reset to
        /// that default.
        /// </summary>
        public void SetDefaultPropertyModes(bool absolute)
        {
            foreach (UserControlProperty prop in propList)
            {
                if (propList.IndexOf(prop) == PropH ||
                    propList.IndexOf(prop) == PropV ||
                    propList.IndexOf(prop) == PropZ ||
                    propList.IndexOf(prop) == PropBottomTop
                )
                {
                    prop.DefaultPropertyMode = (absolute ? 1 : 0);
                    prop.ResetPropertyMode();
                }
            }
        }

        /// <summary>
        /// Picks the field to focus. The preferred field wins if it is active and editable. If it
        /// is found unusable before any usable field, the next usable field after it is returned.
        /// If it is found unusable after one, that earlier field is returned. Otherwise the first
        /// usable field is returned, or an empty string. For example, with pref "x" inactive and y
        /// usable, the result is "y".
        /// </summary>
        public string GetFirstNumberProperty(string prefPropName)
        {
            UserControlProperty firstProp = null;
            bool prefPropFound = false;

            foreach (UserControlProperty prop in propList)
            {
                if (prop.Active && prop.Editable)
                {
                    if (prop.Name == prefPropName)
                    {
                        return prop.Name;
                    }
                    else if (firstProp == null)
                    {
                        // property after prefererred property can be prefererred
                        if (prefPropFound)
                        {
                            return prop.Name;
                        }

                        firstProp = prop;
                    }
                }
                else if (!prefPropFound && prop.Name == prefPropName)
                {
                    if (firstProp != null)
                    {
                        return firstProp.Name;
                    }
                    else
                    {
                        prefPropFound = true;
                    }
                }
            }

            if (firstProp != null)
            {
                return firstProp.Name;
            }
            return "";
        }

        /// <summary>
        /// Focuses the first active, editable field in list order, which is also tab order. Nothing
        /// is focused when no field qualifies.
        /// </summary>
        public void FocusFirst()
        {
            // focus first prop
            foreach (UserControlProperty prop in propList)
            {
                if (prop.Active && prop.Editable)
                {
                    prop.FocusValue();
                    return;
                }
            }
        }

        // property list
        private void CreatePropertyList()
        {
            // The old fields are unhooked and disposed before the 11 new ones are created, so no
            // stale handlers stay attached.
            ClearPropertyList();

            // preset properties
            for (int index = 0; index < PropCount; index++)
            {
                UserControlProperty prop = new UserControlProperty(false);

                switch (index)
                {
                    case PropH:
                        prop.Name = "x";
                        if (SurveyorType == 0)
                        {
                            prop.AddPropertyMode("property_icons_xrel_", TrtMsg.Get(TrtMsg.Group.cadUIDotNet, 10012, "X-Koord (rel)"));
                            prop.AddPropertyMode("property_icons_xabs_", TrtMsg.Get(TrtMsg.Group.cadUIDotNet, 10013, "X-Koord (abs)"));
                        }
                        else
                        {
                            prop.AddPropertyMode("property_icons_xrel_", TrtMsg.Get(TrtMsg.Group.cadUIDotNet, 10014, "Y-Koord (rel)"));
                            prop.AddPropertyMode("property_icons_xabs_", TrtMsg.Get(TrtMsg.Group.cadUIDotNet, 10015, "Y-Koord (abs)"));
                        }
                        prop.EnablePropertyModes(true);
                        break;

                    case PropV:
                        prop.Name = "y";
                        if (SurveyorType == 0)
                        {
                            prop.AddPropertyMode("property_icons_yrel_", TrtMsg.Get(TrtMsg.Group.cadUIDotNet, 10014, "Y-Koord (rel)"));
                            prop.AddPropertyMode("property_icons_yabs_", TrtMsg.Get(TrtMsg.Group.cadUIDotNet, 10015, "Y-Koord (abs)"));
                        }
                        else
                        {
                            prop.AddPropertyMode("property_icons_yrel_", TrtMsg.Get(TrtMsg.Group.cadUIDotNet, 10012, "X-Koord (rel)"));
                            prop.AddPropertyMode("property_icons_yabs_", TrtMsg.Get(TrtMsg.Group.cadUIDotNet, 10013, "X-Koord (abs)"));
                        }
                        prop.EnablePropertyModes(true);
                        break;

                    case PropZ:
                        prop.Name = "z";
                        prop.AddPropertyMode("property_icons_zrel_", TrtMsg.Get(TrtMsg.Group.cadUIDotNet, 10016, "Z-Koord (rel)"));
                        prop.AddPropertyMode("property_icons_zabs_", TrtMsg.Get(TrtMsg.Group.cadUIDotNet, 10017, "Z-Koord (abs)"));
                        prop.EnablePropertyModes(true);
                        break;

                    case PropDist:
                        prop.Name = "dist";
                        prop.AddPropertyMode("property_icons_dist_", TrtMsg.Get(TrtMsg.Group.cadUIDotNet, 1917, "Abstand"));
                        break;

                    case PropAngle:
                        prop.Name = "angle";
                        prop.AddPropertyMode("property_icons_angle_", TrtMsg.Get(TrtMsg.Group.cadUIDotNet, 1916, "Winkel"));
                        break;

                    case PropBottomTop:
                        prop.Name = "bottomtop";
                        prop.AddPropertyMode("property_icons_bottomrel_", TrtMsg.Get(TrtMsg.Group.cadUIDotNet, 10018, "Unterkante (rel)"));
                        prop.AddPropertyMode("property_icons_bottomabs_", TrtMsg.Get(TrtMsg.Group.cadUIDotNet, 10019, "Unterkante (abs)"));
                        prop.EnablePropertyModes(true);
                        break;

                    case PropInfo:
                        prop.Name = "info";
                        prop.AddPropertyMode("property_icons_info_", TrtMsg.Get(TrtMsg.Group.cadUIDotNet, 2042, "Info"));
                        break;

                    default:
                        break;
                }

                // Fields after PropLast become user fields: index 7 gives "user0" and index 10
                // gives "user3". They start inactive, use their own name as caption, and go into
                // both lists.
                if (index > PropLast)
                {
                    prop.Name = "user" + (index - PropLast - 1).ToString();
                    prop.AddPropertyMode("property_icons_info_", prop.Name);
                    prop.Active = false;
                    userPropList.Add(prop);
                }

                // TabIndex follows list order, so SelectNextControl in the key handler moves
                // through the fields in index order.
                prop.TabIndex = index;

                // Every field reports keys, focus loss, text changes, lock clicks and expression
                // evaluation back to this form. ClearPropertyList removes the same handlers.
                prop.TextBoxValueKeyDown += new UserControlProperty.EventHandlerTextBoxValueKeyDown(TextBoxValueKeyDown);
                prop.TextBoxValueKeyPress += new UserControlProperty.EventHandlerTextBoxValueKeyPress(TextBoxValueKeyPress);
                prop.TextBoxValueLostFocus += new UserControlProperty.EventHandlerTextBoxValueLostFocus(TextBoxValueLostFocus);
                prop.TextBoxValueTextChanged += new UserControlProperty.EventHandlerTextBoxValueTextChanged(TextBoxValueTextChanged);
                prop.ButtonLockedClick += new UserControlProperty.EventHandlerButtonLockedClick(ButtonLockedClick);

                prop.Calculate += new UserControlProperty.EventHandlerCalculate(Calculate);

                propList.Add(prop);
            }
        }

        private void ClearPropertyList()
        {
            foreach (UserControlProperty prop in propList)
            {
                // Removing a freshly built delegate works because delegates compare equal when
                // target and method match.
                prop.TextBoxValueKeyDown -= new UserControlProperty.EventHandlerTextBoxValueKeyDown(TextBoxValueKeyDown);
                prop.TextBoxValueKeyPress -= new UserControlProperty.EventHandlerTextBoxValueKeyPress(TextBoxValueKeyPress);
                prop.TextBoxValueLostFocus -= new UserControlProperty.EventHandlerTextBoxValueLostFocus(TextBoxValueLostFocus);
                prop.TextBoxValueTextChanged -= new UserControlProperty.EventHandlerTextBoxValueTextChanged(TextBoxValueTextChanged);
                prop.ButtonLockedClick -= new UserControlProperty.EventHandlerButtonLockedClick(ButtonLockedClick);

                prop.Calculate -= new UserControlProperty.EventHandlerCalculate(Calculate);

                prop.Dispose();
            }
            propList.Clear();
            userPropList.Clear();
        }

        /// <summary>
        /// The list is rebuilt only when it does not hold exactly PropCount fields. Each pass then
        /// recomputes which fields the current ShowMode activates and adds or removes them as child
        /// controls.
        /// </summary>
        public void UpdatePropertyList()
        {
            // preset properties
            if (propList.Count != PropCount)
            {
                CreatePropertyList();
            }

            foreach (UserControlProperty prop in propList)
            {
                bool active = false;

                switch (propList.IndexOf(prop))
                {
                    case PropH:
                        // The coordinate fields get their reference delta, precision and activity
                        // again on every update, so values set while a field was inactive are
                        // carried over.
                        prop.RealValueDelta = ReferencePointUserHVZ.X;

                        prop.DecPlaces = DecPlaces;
                        if (ShowMode == ShowMode.Cartesian ||
                            ShowMode == ShowMode.CartesianPolar ||
                            ShowMode == ShowMode.Cartesian3D ||
                            ShowMode == ShowMode.Cartesian3DAndDistance)
                        {
                            active = true;
                        }
                        break;

                    case PropV:
                        prop.RealValueDelta = ReferencePointUserHVZ.Y;

                        prop.DecPlaces = DecPlaces;
                        if (ShowMode == ShowMode.Cartesian ||
                            ShowMode == ShowMode.CartesianPolar ||
                            ShowMode == ShowMode.Cartesian3D ||
                            ShowMode == ShowMode.Cartesian3DAndDistance)
                        {
                            active = true;
                        }
                        break;

                    case PropZ:
                        prop.RealValueDelta = ReferencePointUserHVZ.Z;

                        prop.DecPlaces = DecPlaces;
                        if (ShowMode == ShowMode.Cartesian3D ||
                            ShowMode == ShowMode.Cartesian3DAndDistance)
                        {
                            active = true;
                        }
                        break;

                    case PropDist:
                        // The distance field is captioned as a radius in Radius mode and as a
                        // distance otherwise. Its modes are rebuilt each time so that only one
                        // caption exists.
                        prop.ClearPropertyModes();
                        if (ShowMode == ShowMode.Radius)
                        {
                            prop.AddPropertyMode("property_icons_dist_", TrtMsg.Get(TrtMsg.Group.cadUIDotNet, 2780, "Radius"));
                        }
                        else
                        {
                            prop.AddPropertyMode("property_icons_dist_", TrtMsg.Get(TrtMsg.Group.cadUIDotNet, 1917, "Abstand"));
                        }

                        prop.DecPlaces = DecPlaces;
                        if (ShowMode == ShowMode.Polar ||
                            ShowMode == ShowMode.CartesianPolar ||
                            ShowMode == ShowMode.Distance ||
                            ShowMode == ShowMode.Radius ||
                            ShowMode == ShowMode.Cartesian3DAndDistance)
                        {
                            active = true;
                        }
                        break;

                    case PropAngle:
                        prop.RealValueUnit = AngleUnit;

                        prop.DecPlaces = DecPlaces;
                        if (ShowMode == ShowMode.Polar ||
                            ShowMode == ShowMode.CartesianPolar ||
                            ShowMode == ShowMode.Angle)
                        {
                            active = true;
                        }
                        break;

                    case PropBottomTop:
                        // The same field serves both bottom and top. Top mode swaps in the top
                        // icons and captions, while any other mode uses bottom.
                        prop.ClearPropertyModes();
                        if (ShowMode == ShowMode.Top)
                        {
                            prop.AddPropertyMode("property_icons_toprel_", TrtMsg.Get(TrtMsg.Group.cadUIDotNet, 10020, "Oberkante (rel)"));
                            prop.AddPropertyMode("property_icons_topabs_", TrtMsg.Get(TrtMsg.Group.cadUIDotNet, 10021, "Oberkante (abs)"));
                        }
                        else
                        {
                            prop.AddPropertyMode("property_icons_bottomrel_", TrtMsg.Get(TrtMsg.Group.cadUIDotNet, 10018, "Unterkante (rel)"));
                            prop.AddPropertyMode("property_icons_bottomabs_", TrtMsg.Get(TrtMsg.Group.cadUIDotNet, 10019, "Unterkante (abs)"));
                        }
                        prop.EnablePropertyModes(true);

                        prop.RealValueDelta = OriginalBottomTop;

                        prop.DecPlaces = DecPlaces;
                        if (ShowMode == ShowMode.Bottom ||
                            ShowMode == ShowMode.Top)
                        {
                            active = true;
                        }
                        break;

                    case PropInfo:
                        if (ShowMode == ShowMode.Info)
                        {
                            active = true;
                        }
                        break;

                    default:
                        break;
                }

                // User fields ignore ShowMode and keep whatever Active state SetUserProperty or
                // DeactivateUserProperties gave them.
                if (userPropList.Contains(prop))
                {
                    active = prop.Active;
                }

                prop.Font = Font;
                prop.ShowCaption = ShowPropertyCaptions;
                prop.ShowLocked = ShowLocked;
                if (active)
                {
                    prop.Active = true;
                    // A field is added as a control only once, and inactive ones are removed so
                    // they take no space or tab stop.
                    if (Controls.IndexOf(prop) == -1) { Controls.Add(prop); }
                }
                else
                {
                    prop.Active = false;
                    Controls.Remove(prop);
                }
            }
        }

        /// <summary>
        /// Configures one user field's icon, caption, activity and angle flag, then relayouts. An
        /// angle field takes the AngleUnit in force now, because the AngleUnit setter updates only
        /// the preset angle field.
        /// </summary>
        public void SetUserProperty(int index, bool active, bool isAngle, string strIcon, string strCaption)
        {
            if (index >= userPropList.Count)
            {
                return;
            }

            userPropList[index].ClearPropertyModes();
            userPropList[index].AddPropertyMode(strIcon, strCaption);
            userPropList[index].Active = active;

            userPropList[index].IsAngle = isAngle;
            userPropList[index].RealValueUnit = (isAngle ? AngleUnit : "");

            UpdatePropertyList();
            UpdateForm();
        }

        /// <summary>
        /// Only the Active flag is cleared here. The caller is expected to run UpdatePropertyList
        /// to take the controls off the form, as the ShowMode setter does.
        /// </summary>
        private void DeactivateUserProperties()
        {
            foreach (UserControlProperty prop in userPropList)
            {
                prop.Active = false;
            }
        }

        /// <summary>
        /// Returns the index of the first field whose name is exactly equal to the given name, or
        /// -1 when none matches.
        /// </summary>
        public int FindProperty(string name)
        {
            int index = -1;
            for (int i = 0; (i < propList.Count) && (index == -1); i++)
            {
                if (propList[i].Name == name)
                {
                    index = i;
                }
            }

            return index;
        }

        // other functions
        public void ResetCaption()
        {
            // Going through the Caption setter remeasures the caption height whenever the text
            // differs.
            Caption = TrtMsg.Get(TrtMsg.Group.cadUIDotNet, 4068, "Punkteingabe");
        }

        /// <summary>
        /// Unlocks every field, updates the lock buttons, and notifies the host that the
        /// coordinates may have changed.
        /// </summary>
        public void ResetLocks()
        {
            foreach (UserControlProperty prop in propList)
            {
                prop.Locked = false;
            }
            UpdateLockedButtons();

            // invalidate coordinates
            if (CallbackValuesChanged != null)
            {
                DotNetCallbackArgs args = new DotNetCallbackArgs();
                CallbackValuesChanged(this, args);
            }
        }

        /// <summary>
        /// Restores the default mode, precision, angle unit and geometry, then resets each field.
        /// Many of these setters act only on a real change, so unchanged settings cause no relayout
        /// or field updates.
        /// </summary>
        public void Reset()
        {
            // navigation
            showCaption = false;
            ResetCaption();
            ShowMode = ShowMode.CartesianPolar;
            OldShowMode = ShowMode.None;

            // misc
            DecPlaces = 2;
            AngleUnit = "rad";
            Epsilon = 1E-9;

            // point
            ReferencePointUserHVZ = new Point3DF();

            // arc
            Radius = 0;
            // Setting 0 raises CircleDirChanged when the previous direction was negative.
            CircleDir = 0;

            OriginalBottomTop = 0;

            // This leaves only-distance editing and reapplies editability for the current fixed
            // state.
            OnlyDistEnabled = 0;

            // properties
            foreach (UserControlProperty prop in propList)
            {
                prop.Reset();
            }

            // invalidate coordinates
            if (CallbackValuesChanged != null)
            {
                DotNetCallbackArgs args = new DotNetCallbackArgs();
                CallbackValuesChanged(this, args);
            }
        }

        // update client
        public void LocateProperties()
        {
            // Fields are stacked from PropertiesStartHeight at the frame's left edge, with each
            // active field placed directly under the previous one.
            Point clientLocation = Point.Empty;
            clientLocation.X += FrameSize;
            clientLocation.Y += PropertiesStartHeight;
            foreach (UserControlProperty prop in propList)
            {
                if (prop.Active)
                {
                    prop.Location = new Point(clientLocation.X, clientLocation.Y);
                    clientLocation.Y += prop.Height;
                }
            }
        }

        /// <summary>
        /// The buttons sit at two fifths and three fifths of the width, one pixel above the bottom.
        /// With ClientWidth 122 and 13-pixel buttons, OK lands at x = 244 / 5 - 6 = 42 and options
        /// at 366 / 5 - 6 = 67, using integer division.
        /// </summary>
        public void LocateButtons()
        {
            int x, y;

            // buttons
            x = 2 * ClientWidth/5 - buttonOK.Width/2;
            y = ClientHeight - buttonOK.Height - 1;
            buttonOK.Location = new Point(x, y);

            x = 3 * ClientWidth/5 - buttonOptions.Width/2;
            y = ClientHeight - buttonOptions.Height - 1;
            buttonOptions.Location = new Point(x, y);
        }

        /// <summary>
        /// Called by the host as the cursor moves. It stores the reference, center and radius,
        /// writes unlocked deltas, then derives distance and angle along the circle or in a
        /// straight line.
        /// </summary>
        public void UpdateContent(Point3DF curPosUserHVZ, Point3DF lastPosUserHVZ, Point3DF centerUserHVZ, double rad)
        {
            ReferencePointUserHVZ = lastPosUserHVZ;
            CenterPoint = centerUserHVZ;
            Radius = rad;

            // update X value and Y value
            if (!LockedDeltaUserH)
            {
                // For example, cursor (5, 3, 0) with reference (2, 1, 0) gives deltas 3 and 2.
                // Locked fields keep the user's typed value.
                DeltaUserH = (curPosUserHVZ.X - ReferencePointUserHVZ.X);
            }

            if (!LockedDeltaUserV)
            {
                DeltaUserV = (curPosUserHVZ.Y - ReferencePointUserHVZ.Y);
            }

            if (!LockedDeltaUserZ)
            {
                DeltaUserZ = (curPosUserHVZ.Z - ReferencePointUserHVZ.Z);
            }

            // update angle and distance on circle, distance and angle
            if (Radius > Epsilon)
            {
                // determine circle dir
                double xRef = GetRefXOnCircle(), yRef = GetRefYOnCircle();

                // Swept angle from the reference to the cursor around the center, in [0, 2π). It
                // is measured against the current CircleDir sign, so an undecided direction counts
                // as positive.
                double diff = GetAngleDiff(xRef, yRef,
                    xRef + DeltaUserH, yRef + DeltaUserV
                );

                double diff90 = Math.PI / 2.0;
                double diff180 = Math.PI;
                double diff270 = Math.PI / 2.0 + Math.PI;

                // The first decision uses the quadrant of the sweep: under π/2 gives 1, under π
                // gives 2, under 3π/2 gives -2, and otherwise -1. For example, a sweep of 3.5 rad
                // gives -2.
                if (CircleDir == 0)
                {
                    if (diff < diff90)
                    {
                        CircleDir = 1;
                    }
                    else if (diff < diff180)
                    {
                        CircleDir = 2;
                    }
                    else if (diff < diff270)
                    {
                        CircleDir = -2;
                    }
                    else
                    {
                        CircleDir = -1;
                    }
                }
                else if (CircleDir == 1)
                {
                    if (diff >= diff90 && diff > diff270)
                    {
                        CircleDir = -1;
                    }
                    else if (diff >= diff90 && diff <= diff270)
                    {
                        CircleDir = 2;
                    }
                }
                else if (CircleDir == 2)
                {
                    // The 2 and -2 states keep their sign for any sweep of π/2 or more. They drop
                    // back to 1 or -1 only when the sweep becomes small again, so a long arc does
                    // not flip direction halfway round.
                    if (diff < diff90)
                    {
                        CircleDir = 1;
                    }
                }
                else if (CircleDir == -1)
                {
                    // This mirrors state 1 for the negative direction: beyond 3π/2 flips to 1, and
                    // between π/2 and 3π/2 moves to -2.
                    if (diff >= diff90)
                    {
                        if (diff > diff270)
                        {
                            CircleDir = 1;
                        }
                        else
                        {
                            CircleDir = -2;
                        }
                    }
                }
                else if (CircleDir == -2)
                {
                    if (diff < diff90)
                    {
                        CircleDir = -1;
                    }
                }           

                // Once the direction is settled, distance is the arc length and angle is the swept
                // angle, both computed from the updated deltas.
                if (!LockedDistance)
                {
                    Distance = CalcDistanceFromCircleXY();
                }
                if (!LockedAngle)
                {
                    Angle = CalcAngleFromCircleXY();
                }
            }
            else
            {
                // Without a circle, distance is the straight length of the deltas and angle is
                // their direction.
                if (!LockedDistance)
                {
                    Distance = CalcDistanceFromXY();
                }

                if (!LockedAngle)
                {
                    Angle = CalcAngleFromXY();
                }
            }
        }

        /// <summary>
        /// Called after the field named strEdited changed. It recomputes the other unlocked values
        /// from it, using circle formulas when Radius is at least Epsilon and straight-line
        /// formulas otherwise.
        /// </summary>
        public void UpdateOtherValues(string strEdited)
        {
            // An index of -1 stands for a missing field, which then counts as unlocked here.
            int indexH = (PropH < propList.Count ? PropH : -1);
            int indexV = (PropV < propList.Count ? PropV : -1);
            int indexDist = (PropDist < propList.Count ? PropDist : -1);
            int indexAngle = (PropAngle < propList.Count ? PropAngle : -1);

            bool lockedH = (indexH != -1 && propList[indexH].Locked);
            bool lockedV = (indexV != -1 && propList[indexV].Locked);
            bool lockedDist = (indexDist != -1 && propList[indexDist].Locked);
            bool lockedAngle = (indexAngle != -1 && propList[indexAngle].Locked);

            if (Radius >= Epsilon)
            {
                // x (y, distance)
                if (strEdited == "x")
                {
                    // An edited x is projected onto the circle: y is taken from the circle on the
                    // current side, and distance and angle follow the new point.
                    if (!lockedV)
                    {
                        DeltaUserV = CalcYFromCircleX();
                    }
                    if (!lockedDist)
                    {
                        Distance = CalcDistanceFromCircleX();
                    }
                    if (!lockedAngle)
                    {
                        Angle = CalcAngleFromCircleX();
                    }
                }

                // y (x, distance)
                else if (strEdited == "y")
                {
                    if (!lockedH)
                    {
                        DeltaUserH = CalcXFromCircleY();
                    }
                    if (!lockedDist)
                    {
                        Distance = CalcDistanceFromCircleY();
                    }
                    if (!lockedAngle)
                    {
                        Angle = CalcAngleFromCircleY();
                    }
                }

                // distance (x, y)
                else if (strEdited == "dist")
                {
                    // An edited arc length is turned into an angle, and the reference point is
                    // rotated by it to give the new x and y.
                    if (!lockedH)
                    {
                        DeltaUserH = CalcXFromCircleD();
                    }
                    if (!lockedV)
                    {
                        DeltaUserV = CalcYFromCircleD();
                    }
                    if (!lockedAngle)
                    {
                        Angle = CalcAngleFromCircleD();
                    }
                }

                // angle (x, y or distance)
                else if (strEdited == "angle")
                {
                    if (!lockedH)
                    {
                        DeltaUserH = CalcXFromCircleA();
                    }
                    if (!lockedV)
                    {
                        DeltaUserV = CalcYFromCircleA();
                    }
                    // Distance is recomputed from an edited angle only while the angle is not
                    // locked, even though the angle was the edited field.
                    if (!lockedDist && !lockedAngle)
                    {
                        Distance = CalcDistanceFromCircleA();
                    }
                }
            }
            else
            {
                if (strEdited == "x" || strEdited == "y")
                {
                    // x or y (distance, angle)
                    if (lockedDist)
                    {
                        // With distance locked, the other coordinate is solved on that distance.
                        // For example, distance 5 and dh 3 give dv = 4, with the sign of the
                        // current dv, and the angle follows.
                        if (strEdited == "x") { DeltaUserV = CalcYFromXD(); Angle = CalcAngleFromXY(); }
                        else if (strEdited == "y") { DeltaUserH = CalcXFromYD(); Angle = CalcAngleFromXY(); }
                    }

                    // x or y (angle, distance)
                    else if (lockedAngle)
                    {
                        // With the angle locked, the other coordinate follows the ray. For
                        // example, angle π/4 and dh 2 give dv = 2 and distance = |2 / cos(π/4)| ≈
                        // 2.83.
                        if (strEdited == "x") { DeltaUserV = CalcYFromXA(); Distance = CalcDistanceFromXA(); }
                        else if (strEdited == "y") { DeltaUserH = CalcXFromYA(); Distance = CalcDistanceFromYA(); }
                    }

                    else { Distance = CalcDistanceFromXY(); Angle = CalcAngleFromXY(); }
                }
                else if (lockedH)
                {
                    // dist or angle (y, x)
                    if (strEdited == "dist") { DeltaUserV = CalcYFromXD(); Angle = CalcAngleFromXY(); }
                    else if (strEdited == "angle") { DeltaUserV = CalcYFromXA(); Distance = CalcDistanceFromXA(); }
                }
                else if (lockedV)
                {
                    // dist or angle (x, y)
                    if (strEdited == "dist") { DeltaUserH = CalcXFromYD(); Angle = CalcAngleFromXY(); }
                    else if (strEdited == "angle") { DeltaUserH = CalcXFromYA(); Distance = CalcDistanceFromYA(); }
                }
                else { DeltaUserH = CalcXFromDA(); DeltaUserV = CalcYFromDA(); }
            }
        }

        public void UpdateLockedButtons()
        {
            // determine whether locked buttons should be shown
            bool show = (fixedState && onlyDistEnabled != 1 && !LocksDisabled);
            if (!show)
            {
                foreach (UserControlProperty prop in propList)
                {
                    if (prop.Locked)
                    {
                        show = true;
                        break;
                    }
                }
            }
            // A change relayouts through the ShowLocked setter and so re-enters UpdateForm once.
            // The nested pass computes the same value and stops there.
            ShowLocked = show;
        }

        public void UpdateForm()
        {
            // Lock visibility is settled first because ShowLocked is pushed into every field
            // before positions and window size are computed.
            UpdateLockedButtons();
            LocateProperties();
            LocateButtons();
            Refresh();
            if (fixedState)
            {
                // The window is resized to its content only in the fixed state.
                UpdateWindowRect();
            }
        }

        public void UpdateWindowRect()
        {
            // Keeps the current relative location. The size passed is ignored by the override
            // below.
            UpdateWindowRect(RelLocation.X, RelLocation.Y, 0, 0);
        }

        public override void UpdateWindowRect(int x, int y, int width, int height)
        {
            // The caller's width and height are replaced by the content size, so the window always
            // wraps the active fields.
            width = ClientWidth;
            height = ClientHeight;
            base.UpdateWindowRect(x, y, width, height);
            Refresh();
        }

        public void Confirm()
        {
            // focus confirm button to update value of property
            buttonOK.Focus();
            FocusFirst();

            if (CallbackConfirmed != null)
            {
                DotNetCallbackArgs args = new DotNetCallbackArgs();
                CallbackConfirmed(this, args);
            }
        }

        public void EnableProperties(bool enable)
        {
            // When enabling while OnlyDistEnabled is 1 and the distance field is active, only that
            // field becomes editable. Otherwise every field is editable when enabled and read-only
            // when disabled.
            bool onlyDistance = false;
            UserControlProperty propDist = null;
            if (PropDist < propList.Count)
            {
                propDist = propList[PropDist];
            }

            if (enable && OnlyDistEnabled == 1 && propDist != null)
            {
                onlyDistance = propDist.Active;
            }

            foreach (UserControlProperty prop in propList)
            {
                if (!enable || (onlyDistance && prop != propDist))
                {
                    prop.Editable = false;
                }
                else
                {
                    prop.Editable = true;
                }
            }

            // focus first prop if enabled
            if (enable || onlyDistance)
            {
                // Focus moves to the first editable field only when something is editable.
                FocusFirst();
            }
        }

        public void RestoreEditing()
        {
            // Only in the fixed state, and only after some field has lost focus, is that field
            // asked to resume editing.
            if (fixedState && lastTextBoxValueLostFocus != null)
            {
                lastTextBoxValueLostFocus.RestoreEditing();
            }
        }

        // arc operations
        private double GetRefXOnCircle()
        {
            return ReferencePointUserHVZ.X - CenterPoint.X;
        }

        private double GetRefYOnCircle()
        {
            return ReferencePointUserHVZ.Y - CenterPoint.Y;
        }

        /// <summary>
        /// Returns the other coordinate of the point on the circle of Radius around the origin,
        /// with the requested sign. For example, R 5 and xy 3 give ±4. A value outside the circle
        /// gives 0.
        /// </summary>
        private double GetCoordOnCircle(double xy, bool positive)
        {
            if (Math.Abs(xy) > Radius)
            {
                return 0;
            }
            else
            {
                return (positive ? 1 : -1) * Math.Sqrt(Radius * Radius - xy * xy);
            }
        }

        /// <summary>
        /// These two helpers rotate the vector (xRef, yRef) by angle, using the standard
        /// two-dimensional rotation.
        /// </summary>
        private double GetXFromAngle(double xRef, double yRef, double angle)
        {
            return xRef * Math.Cos(angle) - yRef * Math.Sin(angle);
        }

        private double GetYFromAngle(double xRef, double yRef, double angle)
        {
            return xRef * Math.Sin(angle) + yRef * Math.Cos(angle);
        }

        /// <summary>
        /// A point within Epsilon of the center has no direction, so the result is 0. Otherwise the
        /// Atan2 difference is taken in the CircleDir direction and wrapped into [0, 2π). For
        /// example, ref (1, 0) to (0, 1) gives π/2, or 3π/2 when CircleDir is negative.
        /// </summary>
        private double GetAngleDiff(double xRef, double yRef, double xNew, double yNew)
        {
            if ((Math.Abs(xRef) < Epsilon && Math.Abs(yRef) < Epsilon) ||
                (Math.Abs(xNew) < Epsilon && Math.Abs(yNew) < Epsilon))
            {
                return 0;
            }

            double angle = 0;
            if (CircleDir < 0)
            {
                angle = (Math.Atan2(yRef, xRef) - Math.Atan2(yNew, xNew));
            }
            else
            {
                angle = (Math.Atan2(yNew, xNew) - Math.Atan2(yRef, xRef));
            }

            if (angle < 0)
            {
                angle += (2.0 * Math.PI);
            }
            return angle;
        }

        /// <summary>
        /// Arc length for a swept angle. For example, R 2 and π/2 give π.
        /// </summary>
        private double GetDistanceFromAngle(double angle)
        {
            return (Radius * angle);
        }

        // calc from value X
        #region Calc X
        public double CalcXFromYD()
        {
            double dh = DeltaUserH;
            double dv = DeltaUserV;
            double dist = Distance;

            if (Math.Abs(dv) > dist)
            {
                return 0;
            }
            else
            {
                return ((dh >= 0) ? 1 : -1) * Math.Sqrt(dist * dist - dv * dv);
            }
        }

        /// <summary>
        /// x = dv * cos / sin along the ray. For example, angle π/4 and dv 3 give 3. Near a
        /// horizontal angle, where sin is under Epsilon, the current x is kept.
        /// </summary>
        public double CalcXFromYA()
        {
            double dh = DeltaUserH;
            double dv = DeltaUserV;
            double angle = Angle;
            double sinAngle = Math.Sin(angle);

            if (Math.Abs(sinAngle) < Epsilon)
            {
                return dh;
            }
            else
            {
                return dv * Math.Cos(angle) / sinAngle;
            }
        }

        /// <summary>
        /// Polar to Cartesian x. CalcYFromDA is the sine counterpart.
        /// </summary>
        public double CalcXFromDA()
        {
            return (Distance * Math.Cos(Angle));
        }

        /// <summary>
        /// Finds the circle point with the new y on the side of the current x, then subtracts xRef
        /// to turn the result back into a delta. For example, center at the origin, R 5, ref (5,
        /// 0), dh 0 and dv 3 give 4 - 5 = -1.
        /// </summary>
        public double CalcXFromCircleY()
        {
            double xRef = GetRefXOnCircle(), yRef = GetRefYOnCircle();
            return GetCoordOnCircle(yRef + DeltaUserV, (xRef + DeltaUserH) >= 0) - xRef;
        }

        /// <summary>
        /// Arc length divided by radius gives the angle, which is negated for a negative direction
        /// before the reference is rotated. For example, R 2, distance π and ref (2, 0) rotate by
        /// π/2 to x 0, so the delta is -2.
        /// </summary>
        public double CalcXFromCircleD()
        {
            double xRef = GetRefXOnCircle(), yRef = GetRefYOnCircle();
            double angle = Distance / Radius;
            if (CircleDir < 0)
            {
                angle *= -1;
            }
            return GetXFromAngle(xRef, yRef, angle) - xRef;
        }

        /// <summary>
        /// Same as CalcXFromCircleD, except the angle field is used directly as the rotation.
        /// </summary>
        public double CalcXFromCircleA()
        {
            double xRef = GetRefXOnCircle(), yRef = GetRefYOnCircle();
            double angle = Angle;
            if (CircleDir < 0)
            {
                angle *= -1;
            }
            return GetXFromAngle(xRef, yRef, angle) - xRef;
        }
        #endregion

        // calc from value Y
        #region Calc Y
        public double CalcYFromXD()
        {
            double dh = DeltaUserH;
            double dv = DeltaUserV;
            double dist = Distance;

            if (Math.Abs(dh) > dist)
            {
                return 0;
            }
            else
            {
                return ((dv >= 0) ? 1 : -1) * Math.Sqrt(dist * dist - dh * dh);
            }
        }

        /// <summary>
        /// y = dh * tan along the ray. Near a vertical angle, where cos is under Epsilon, the
        /// current y is kept.
        /// </summary>
        public double CalcYFromXA()
        {
            double dh = DeltaUserH;
            double dv = DeltaUserV;
            double angle = Angle;
            double cosAngle = Math.Cos(angle);

            if (Math.Abs(cosAngle) < Epsilon)
            {
                return dv;
            }
            else
            {
                return dh * Math.Sin(angle) / cosAngle;
            }
        }
        
        public double CalcYFromDA()
        {
            return (Distance * Math.Sin(Angle));
        }

        /// <summary>
        /// Mirrors CalcXFromCircleY: the circle point with the new x on the side of the current y,
        /// made relative to the reference.
        /// </summary>
        public double CalcYFromCircleX()
        {
            double xRef = GetRefXOnCircle(), yRef = GetRefYOnCircle();
            return GetCoordOnCircle(xRef + DeltaUserH, (yRef + DeltaUserV) >= 0) - yRef;
        }

        /// <summary>
        /// These mirror the x versions, giving the y component of the rotated reference minus yRef.
        /// </summary>
        public double CalcYFromCircleD()
        {
            double xRef = GetRefXOnCircle(), yRef = GetRefYOnCircle();
            double angle = Distance / Radius;
            if (CircleDir < 0)
            {
                angle *= -1;
            }
            return GetYFromAngle(xRef, yRef, angle) - yRef;
        }

        public double CalcYFromCircleA()
        {
            double xRef = GetRefXOnCircle(), yRef = GetRefYOnCircle();
            double angle = Angle;
            if (CircleDir < 0)
            {
                angle *= -1;
            }
            return GetYFromAngle(xRef, yRef, angle) - yRef;
        }
        #endregion

        // calc from distance
        #region Calc distance
        public double CalcDistanceFromXY()
        {
            double dh = DeltaUserH;
            double dv = DeltaUserV;

            return Math.Sqrt(dh * dh + dv * dv);
        }

        /// <summary>
        /// Distance along the current angle from x alone, |dh / cos|. Near a vertical angle the
        /// current distance is kept.
        /// </summary>
        public double CalcDistanceFromXA()
        {
            double dh = DeltaUserH;
            double dist = Distance;
            double cosAngle = Math.Cos(Angle);

            if (Math.Abs(cosAngle) < Epsilon)
            {
                return dist;
            }
            else
            {
                return Math.Abs(dh / cosAngle);
            }
        }

        /// <summary>
        /// The same as CalcDistanceFromXA from y, |dv / sin|. Near a horizontal angle the current
        /// distance is kept.
        /// </summary>
        public double CalcDistanceFromYA()
        {
            double dv = DeltaUserV;
            double dist = Distance;
            double sinAngle = Math.Sin(Angle);

            if (Math.Abs(sinAngle) < Epsilon)
            {
                return dist;
            }
            else
            {
                return Math.Abs(dv / sinAngle);
            }
        }

        /// <summary>
        /// Projects the new x onto the circle on the current y side, then measures the arc from the
        /// reference to that point.
        /// </summary>
        public double CalcDistanceFromCircleX()
        {
            double xRef = GetRefXOnCircle(), yRef = GetRefYOnCircle();
            double x = xRef + DeltaUserH;
            double y = GetCoordOnCircle(x, (yRef + DeltaUserV) >= 0);

            return GetDistanceFromAngle(GetAngleDiff(xRef, yRef, x, y));
        }

        public double CalcDistanceFromCircleY()
        {
            double xRef = GetRefXOnCircle(), yRef = GetRefYOnCircle();
            double y = yRef + DeltaUserV;
            double x = GetCoordOnCircle(y, (xRef + DeltaUserH) >= 0);

            return GetDistanceFromAngle(GetAngleDiff(xRef, yRef, x, y));
        }

        /// <summary>
        /// Uses the delta point as it stands, without projecting it onto the circle, so the swept
        /// angle is taken from the cursor's direction around the center.
        /// </summary>
        public double CalcDistanceFromCircleXY()
        {
            double xRef = GetRefXOnCircle(), yRef = GetRefYOnCircle();
            double x = xRef + DeltaUserH;
            double y = yRef + DeltaUserV;

            return GetDistanceFromAngle(GetAngleDiff(xRef, yRef, x, y));
        }

        /// <summary>
        /// The angle field is taken as the swept angle in radians.
        /// </summary>
        public double CalcDistanceFromCircleA()
        {
            return GetDistanceFromAngle(Angle);
        }
        #endregion

        // calc from angle
        #region Calc angle
        public double CalcAngleFromXY()
        {
            double dh = DeltaUserH;
            double dv = DeltaUserV;
            double angle = Angle;

            if (Math.Abs(dh) < Epsilon && Math.Abs(dv) < Epsilon)
            {
                return angle;
            }
            else
            {
                return Math.Atan2(dv, dh);
            }
        }

        public double CalcAngleFromCircleX()
        {
            double xRef = GetRefXOnCircle(), yRef = GetRefYOnCircle();
            double x = xRef + DeltaUserH;
            double y = GetCoordOnCircle(x, (yRef + DeltaUserV) >= 0);

            return GetAngleDiff(xRef, yRef, x, y);
        }

        public double CalcAngleFromCircleY()
        {
            double xRef = GetRefXOnCircle(), yRef = GetRefYOnCircle();
            double y = yRef + DeltaUserV;
            double x = GetCoordOnCircle(y, (xRef + DeltaUserH) >= 0);

            return GetAngleDiff(xRef, yRef, x, y);
        }

        public double CalcAngleFromCircleXY()
        {
            double xRef = GetRefXOnCircle(), yRef = GetRefYOnCircle();
            double x = xRef + DeltaUserH;
            double y = yRef + DeltaUserV;

            return GetAngleDiff(xRef, yRef, x, y);
        }

        /// <summary>
        /// Arc length divided by radius. The callers reach this only when Radius is at least
        /// Epsilon.
        /// </summary>
        public double CalcAngleFromCircleD()
        {
            double dist = Distance;

            return (dist / Radius);
        }
        #endregion

        // library calculation function
        private double Calculate(string text)
        {
			double result = 0;

            // switch to datacontainer udo calculation
            if (CallbackCalculate != null)
            {
                DotNetCallbackArgs args = new DotNetCallbackArgs();
                args.AddParam(new DotNetCallbackArgsParamString("Text", text, DotNetCallbackArgsParamString.UT_ET_ELITE_OS_DEFAULT));

                CallbackCalculate(this, args);

                if (args.Handled)
                {
                    DotNetCallbackArgsParamReal value = args.GetParamByName("Result") as DotNetCallbackArgsParamReal;
                    if (value != null) 
                    {
                        result = value.Value;
                    }
                }
            }
			return result;
		}

        #region Control events
        // custom drawing function
        private void FormInputAssistant_Paint(object sender, PaintEventArgs e)
        {
            // caption
            if (ShowCaption)
            {
                using (SolidBrush captionForeColor = new SolidBrush(utilUI.Colors.ActiveControlForeColor()))
                {
                    e.Graphics.DrawString(Caption, Font, captionForeColor, 1.0f, 1.0f);
                }
            }

            // frame properties
            int top = PropertiesStartHeight - FrameSize;
            int bottom = ClientHeight - 1;

            using (Pen penFrame = new Pen(utilUI.Colors.Highlight.DefaultHighlightColor()))
            {
                // properties
                Rectangle rect = new Rectangle(0, top, ClientWidth - 1, bottom - top);
                e.Graphics.DrawRectangle(penFrame, rect);

                // For thicker frames a second, inset rectangle is drawn inside the first one.
                if (FrameSize > 1)
                {
                    rect = new Rectangle(rect.Left + FrameSize - 1, rect.Top + FrameSize - 1, rect.Width - FrameSize - 2, rect.Height - FrameSize - 2);
                    e.Graphics.DrawRectangle(penFrame, rect);
                }
            }
        }

		// key handling
        private void TextBoxValueKeyDown(object sender, KeyEventArgs e)
        {
			// check if tab key was pressed
            int inputType = 0;
			bool sepIsFirst = false;
            if (useListSepAsTab > 0)
            {
				string listSeparator = StringHelper.GetListSeparator();
				// With a semicolon separator the shortcut is Shift plus the comma key. With a
				// comma separator it is the comma key without Shift, or also the numeric-pad
				// decimal key when the setting is 2.
				if (listSeparator == ";")
				{
					if (e.KeyCode == Keys.Oemcomma && e.Shift)
					{
						suppressKeyPressEvent = true;
						inputType = 1;
						sepIsFirst = true;
					}
				}
				else if (listSeparator == ",")
				{
					if ((e.KeyCode == Keys.Decimal && useListSepAsTab == 2) ||
						(e.KeyCode == Keys.Oemcomma && !e.Shift))
					{
						suppressKeyPressEvent = true;
						inputType = 1;
						sepIsFirst = true;
					}
				}
            }
            if (inputType == 0)
            {
				// list separator does not express a tab
                if (e.KeyCode == Keys.Tab && e.Shift || e.KeyCode == Keys.Up || e.KeyCode == Keys.PageUp) { inputType = 2; }
                else if (e.KeyCode == Keys.Tab|| e.KeyCode == Keys.Down || e.KeyCode == Keys.PageDown) { inputType = 1; }
            }

            // Any navigation ends only-distance editing. If the separator did it, the distance
            // value is copied into the x field and x becomes the origin of navigation, so the
            // input continues in y.
            if (inputType != 0 && OnlyDistEnabled == 1)
            {
                OnlyDistEnabled = -1;

                if (sepIsFirst && PropH < propList.Count && propList[PropH].Active && propList[PropH].Editable)
                {
                    // simulate conversion (esp. unit)
                    propList[PropH].RealValue = Distance;

                    sender = propList[PropH];
                }
            }

            if (inputType == 1)
            {
                bool switchedTo3D = false;

                // if next property is z then switch to 3d
                if (autoZ && sepIsFirst)
                {
                    if(ShowMode == ShowMode.Cartesian || ShowMode == ShowMode.CartesianPolar)
                    {
                        if (PropV < propList.Count && propList[PropV].ValueFocused)
                        {
                            OldShowMode = ShowMode;

                            ShowMode = ShowMode.Cartesian3D;
                            if (PropZ < propList.Count)
                            {
                                propList[PropZ].FocusValue();
                            }
                            switchedTo3D = true;
                        }
                    }
                }

                if (!switchedTo3D)
                {
                    // Moves through the fields by TabIndex, wrapping around at the end.
                    SelectNextControl((Control)sender, true, true, true, true);
                }
                e.Handled = true;
            }
            else if (inputType == 2)
            {
                SelectNextControl((Control)sender, false, true, true, true);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Letters jump to fields instead of being typed. For x, y and z, a lowercase letter
        /// selects the relative mode 0 and an uppercase letter the absolute mode 1, clearing the
        /// text with the cursor set.
        /// </summary>
        private void TextBoxValueKeyPress(object sender, KeyPressEventArgs e)
        {
            if (suppressKeyPressEvent)
            {
                // suppress additional keypress event
                suppressKeyPressEvent = false;
                e.Handled = true; 
                return;
            }

            if (e.KeyChar == 'x')
            {
                SetPropertyMode("x", 0);
                SetPropertyText("x", "", true, false);
                e.Handled = true;
            }
            else if (e.KeyChar == 'X')
            {
                SetPropertyMode("x", 1);
                SetPropertyText("x", "", true, false);
                e.Handled = true;
            }
            else if (e.KeyChar == 'y')
            {
                SetPropertyMode("y", 0);
                SetPropertyText("y", "", true, false);
                e.Handled = true;
            }
            else if (e.KeyChar == 'Y')
            {
                SetPropertyMode("y", 1);
                SetPropertyText("y", "", true, false);
                e.Handled = true;
            }
            else if (e.KeyChar == 'z')
            {
                // With AutoZ, pressing z in a 2D mode first switches to 3D and remembers the old
                // mode, so the z field exists before text is put into it.
                if (autoZ)
                {
                    if (ShowMode == ShowMode.Cartesian || ShowMode == ShowMode.CartesianPolar)
                    {
                        OldShowMode = ShowMode;
                        ShowMode = ShowMode.Cartesian3D;
                    }
                }
                
                SetPropertyMode("z", 0);
                SetPropertyText("z", "", true, false);
                e.Handled = true;
            }
            else if (e.KeyChar == 'Z')
            {
                if (autoZ)
                {
                    if (ShowMode == ShowMode.Cartesian || ShowMode == ShowMode.CartesianPolar)
                    {
                        OldShowMode = ShowMode;
                        ShowMode = ShowMode.Cartesian3D;
                    }
                }
                SetPropertyMode("z", 1);
                SetPropertyText("z", "", true, false);
                e.Handled = true;
            }
            else if (e.KeyChar == 'd' || e.KeyChar == 'D' ||
                     e.KeyChar == 'r' || e.KeyChar == 'R')
            {
                SetPropertyText("dist", "", true, false);
                e.Handled = true;
            }
            else if (e.KeyChar == 'a' || e.KeyChar == 'A')
            {
                SetPropertyText("angle", "", true, false);
                e.Handled = true;
            }
            else if (e.KeyChar == 'b' || e.KeyChar == 'B')
            {
                // SetPropertyText ignores a name with no matching field.
                SetPropertyText("bottom", "", true, false);
                e.Handled = true;
            }
            else if (e.KeyChar == 't' || e.KeyChar == 'T')
            {
                SetPropertyText("top", "", true, false);
                e.Handled = true;
            }
            else if (e.KeyChar == '\n' || e.KeyChar == '\r')
            {
                Confirm();
                e.Handled = true;
            }
            else if (e.KeyChar == 27 && CallbackFix != null)
            {
                DotNetCallbackArgs args = new DotNetCallbackArgs();
                args.AddParam(new DotNetCallbackArgsParamInt32("Fix", 0));
                CallbackFix(this, args);
            }

            // The host hears of every key press that was not swallowed as a separator, including
            // ones handled above.
            if (CallbackKeyPressed != null)
            {
                DotNetCallbackArgs args = new DotNetCallbackArgs();
                CallbackKeyPressed(this, args);
            }
        }

        private void TextBoxValueLostFocus(object sender, EventArgs e)
        {
            // The field is remembered for LastEditField and RestoreEditing, even when it was not
            // modified.
            lastTextBoxValueLostFocus = (UserControlProperty)sender;

            // do update of other values when value was modified
            if (lastTextBoxValueLostFocus.ValueModified)
            {
                UpdateOtherValues(lastTextBoxValueLostFocus.Name);
                lastTextBoxValueLostFocus.ValueModified = false;
            }

            // invalidate coordinates
            if (CallbackValuesChanged != null)
            {
                DotNetCallbackArgs args = new DotNetCallbackArgs();
                CallbackValuesChanged(this, args);
            }
        }

        private void TextBoxValueTextChanged(object sender, EventArgs e)
        {
            if (CallbackTextChanged != null)
            {
                DotNetCallbackArgs args = new DotNetCallbackArgs();
                CallbackTextChanged(this, args);
            }
        }

        // buttons
        private void ButtonLockedClick(object sender, EventArgs e)
        {
            // At most two fields stay locked. After a lock, the other locked fields are counted in
            // list order and the second and later are unlocked. For example, with x and y locked,
            // locking dist unlocks y.
            if (((UserControlProperty)sender).Locked)
            {
                // no more than two properties should be locked
                int lockedPropsCount = 0;
                foreach (UserControlProperty prop in propList)
                {
                    if (prop != sender && prop.Locked)
                    {
                        lockedPropsCount++;
                        if (lockedPropsCount > 1)
                        {
                            prop.Locked = false;
                        }
                    }
                }
            }

            // UpdateForm refreshes lock-button visibility and layout, and the host is then told of
            // the value change and of the lock.
            UpdateForm();

            // invalidate coordinates
            if (CallbackValuesChanged != null)
            {
                DotNetCallbackArgs args = new DotNetCallbackArgs();
                CallbackValuesChanged(this, args);
            }

            if (CallbackFix != null)
            {
                DotNetCallbackArgs args = new DotNetCallbackArgs();
                args.AddParam(new DotNetCallbackArgsParamInt32("Fix", 0));

                CallbackFix(this, args);
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Focusing a field first moves focus away from the button, and Confirm then commits
            // the edited value and informs the host.
            FocusFirst();

            Confirm();
        }

        private void buttonOptions_Click(object sender, EventArgs e)
        {
            // The options button only returns focus to the first editable field.
            FocusFirst();
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. Der Inhalt der Methode darf nicht
        /// mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            buttonOptions = new ControlFlatButton();
            buttonOK = new ControlFlatButton();
            SuspendLayout();
            // 
            // buttonOptions
            // 
            buttonOptions.CheckedState = ControlFlatButton.CheckedStates.Unchecked;
            buttonOptions.HorizontalOffset = 0;
            buttonOptions.Image = null;
            buttonOptions.Location = new Point(12, 0);
            buttonOptions.Margin = new Padding(2);
            buttonOptions.Name = "buttonOptions";
            buttonOptions.Size = new Size(13, 13);
            buttonOptions.Style = ControlFlatButton.Styles.Flat;
            buttonOptions.TabIndex = 1;
            buttonOptions.TabStop = false;
            buttonOptions.TextAlign = HorizontalAlignment.Center;
            buttonOptions.TooltipText = "";
            buttonOptions.TransparentColor = Color.Empty;
            buttonOptions.Click += buttonOptions_Click;
            // 
            // buttonOK
            // 
            buttonOK.CheckedState = ControlFlatButton.CheckedStates.Unchecked;
            buttonOK.HorizontalOffset = 0;
            buttonOK.Image = null;
            buttonOK.Location = new Point(0, 0);
            buttonOK.Margin = new Padding(2);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(13, 13);
            buttonOK.Style = ControlFlatButton.Styles.Flat;
            buttonOK.TabIndex = 0;
            buttonOK.TabStop = false;
            buttonOK.TextAlign = HorizontalAlignment.Center;
            buttonOK.TooltipText = "";
            buttonOK.TransparentColor = Color.Empty;
            buttonOK.Click += buttonOK_Click;
            // 
            // FormInputAssistant
            // 
            AutoScaleDimensions = new SizeF(7.0F, 15.0F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(131, 23);
            ControlBox = false;
            Controls.Add(buttonOK);
            Controls.Add(buttonOptions);
            ForeColor = SystemColors.ControlText;
            FormBorderStyle = FormBorderStyle.None;
            Margin = new Padding(2);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormInputAssistant";
            Opacity = 0.4D;
            ShowInTaskbar = false;
            Text = "";
            Paint += FormInputAssistant_Paint;
            ResumeLayout(false);
        }
        #endregion
    }
}
