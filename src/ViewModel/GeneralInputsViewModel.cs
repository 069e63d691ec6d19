/*
 * View model for a product-selection form. It offers fixed option lists for room controllers, an
 * emergency controller, a bridge radio, a Bluetooth controller, sensors and wall-station switches,
 * and writes each choice into one GeneralInputsModel. A selection setter copies the chosen item's
 * text into InputDet through a matching H-prefixed property, which also sets the caption; it then
 * loads a picture with SetImageOptions and usually recalculates the power figure with
 * GetPBUForController. Some choices cascade: controller 1 resets controller 2, a bridge radio
 * rebuilds the Bluetooth list, and sensor or switch-series choices select default types and
 * quantities whose own setters then run. Generate_Drawings reads the stored values back on a
 * worker thread and hands them to DrawingCreation, which writes its output to OutputLocation.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using AlleLix.Commands;
using AlleLix.GlobalClasses;
using AlleLix.Model;
using AlleLix.CommonClasses;

namespace AlleLix.ViewModel
{
    /// <summary>
    /// Each bindable property stores its value and then raises SetPropertyChanged from
    /// ViewModelBase. Most selection and collection setters ignore a null value, so assigning null
    /// leaves the stored choice and the InputDet value as they were.
    /// </summary>
    public class GeneralInputsViewModel : ViewModelBase
    {
        #region"Global Declarations"
        /// <summary>
        /// Room-controller header texts. In GetPBUForController either model counts the same 30 in
        /// either slot. The first one is the default controller 1 choice.
        /// </summary>
        public const string _Controller1Text = "NXRCFX-2RD";
        public const string _Controller2Text = "NXRCFX-1RD";
        /// <summary>
        /// Emergency-controller headers. GetPBUForController has no emergency term, so these only
        /// change the caption, the picture and what is passed to DrawingCreation.
        /// </summary>
        public const string _EmerAccController1 = "NXRC-UL924";
        public const string _EmerAccController2 = "UL1008BCELTS1277";
        public const string _EmerAccController3 = "ALCR1277";
        /// <summary>
        /// Bridge radio headers. Choosing the second one narrows the Bluetooth choice to NO and
        /// subtracts intPDUNXRM from the budget once.
        /// </summary>
        public const string _RadioBridgeModule1 = "NXHNB2";
        public const string _RadioBridgeModule2 = "NXRM-H";
        /// <summary>
        /// Option texts compared by exact, case-sensitive == against item headers and InputDet
        /// values. NONE marks an unused slot, and YES/NO are the only Bluetooth choices.
        /// </summary>
        public const string _OptNone = "NONE";
        public const string _YesOpt = "YES";
        public const string _NoOpt = "NO";
        /// <summary>
        /// Sensor-type headers. HStrSensorType is compared against these to choose which quantities
        /// are shown, charged in the budget and sent to the drawing.
        /// </summary>
        public const string _TxtNXSMP = "NXSMP SENSOR";
        public const string _TxtOccupancySensor = "OCCUPANCY SENSOR";
        /// <summary>
        /// Captions for the two sensor fields. The DS pair is shown for occupancy sensors and for
        /// none; the SMP pair is shown for NXSMP.
        /// </summary>
        public const string _DsDesc1 = "NXDS QUANTITY";
        public const string _DsDesc2 = "NXOS-OM QUANTITY";
        public const string _SMPDesc1 = "NXSMP SENSOR TYPE";
        public const string _SMPDesc2 = "NXSMP SENSOR QUANTITY";
        /// <summary>
        /// Per-unit amounts subtracted in GetPBUForController. intPDUNXRM and intPDUNXBTC are taken
        /// once each. intPDUNXSwitches applies per ordinary wall station, intPDUNXTH3 per NXSW-TH3
        /// station, intPDUNXSMPSensor per NXSMP sensor, and IntPDUOccPancySensor per NXOSOM or
        /// NXOSLO sensor.
        /// </summary>
        public const double intPDUNXRM = 15;
        public const double intPDUNXBTC = 1;
        public const double intPDUNXSwitches = 1;
        public const double intPDUNXTH3 = 15;
        public const double intPDUNXSMPSensor = 3;
        public const double IntPDUOccPancySensor = 4;

        private String _SensorDesc1;
        private String _SensorDesc2;
        private bool _SensorOpt;
        private bool _boolSwitchOpt;
        /// <summary>
        /// Only one of these two sensor panels is visible at a time. SetDefaultValues and
        /// SelSensorType set them as a pair.
        /// </summary>
        private Visibility _VisNXSMPSensor;
        private Visibility _VisOccPancySensor;
        private String _LabelDescText;

        /// <summary>
        /// Holds every current choice. The H-prefixed properties read and write it directly, and
        /// both GetPBUForController and Generate_Drawings read it only through them. Writing a
        /// value here without its setter therefore skips the caption, picture and budget updates.
        /// </summary>
        public GeneralInputsModel InputDet = new GeneralInputsModel();
        //Occupancy Sensor Collections
        private List<string> SMPSensorsList = new List<string>() {"NXSMP-HMO","NXSMP-LMI","NXSMP-LMO","NXSMP-OMNI","NXSMP-SMI" };
        /// <summary>
        /// The first entry of each list is the default that SelSensorType selects. NXSMP starts at
        /// one sensor. The NXDS and NXOS lists start at 0, so choosing occupancy sensors begins
        /// with no charge.
        /// </summary>
        private List<int> SMPSensorQtyList = new List<int>() { 1, 2, 3 };
        private List<int> NXDSQtyList = new List<int>() { 0, 1 };
        private List<int> NXOSLOQtyList = new List<int>() { 0, 1, 2, 3 };
        private List<int> NXOSOMQtyList = new List<int>() { 0, 1, 2, 3 };
        //switches collections
        private List<string> SwitchSeriesList = new List<string>() { "SMART SWITCHES", "SPECIALITY SWITCHES", "NONE" };
        /// <summary>
        /// The first entry of each switch list becomes the default type when its series is picked.
        /// NXSwitchTypeList also fills the initial type list from the smart list.
        /// </summary>
        private List<string> SmartSwtichesList = new List<string>() { "NXSW-1", "NXSW-2", "NXSW-3", "NXSW-4", "NXSW-6" };
        private List<string> SpecSwitchesList = new List<string>() { "NXSW-CCT", "NXSW-OO", "NXSW-ORLO", "NXSW-RL", "NXSW-SS", "NXSW-TH3", "NXSW-TO" };
        /// <summary>
        /// Wall-station quantity choices. Picking either switch series selects the item with
        /// quantity 1 from the list built from these values.
        /// </summary>
        private List<int> SwitchesQtyList = new List<int>() { 1, 2, 3, 4 };
        /// <summary>
        /// Images and Help folders beside the executable. SetImageOptions lists the Images folder
        /// again on every call.
        /// </summary>
        private String strImageFolderLoc = AppDomain.CurrentDomain.BaseDirectory + @"Images\";
        private String strHelpFolderLoc = AppDomain.CurrentDomain.BaseDirectory + @"Help\";

        /// <summary>
        /// Running budget total. GetPBUForController resets it to zero at the start of each call,
        /// so no value carries over between calls.
        /// </summary>
        private double intPBUController = 0;
        #endregion


        public String SensorDesc1
        {
            get { return _SensorDesc1; }
            set
            {
                _SensorDesc1 = value;
                SetPropertyChanged("SensorDesc1");
            }
        }
        public String SensorDesc2
        {
            get { return _SensorDesc2; }
            set
            {
                _SensorDesc2 = value;
                SetPropertyChanged("SensorDesc2");
            }
        }
        public bool SensorOpt              //This option is to make the Sensor Type Desc Writable value false if none is selected
        {
            get { return _SensorOpt; }
            set
            {
                _SensorOpt = value;
                SetPropertyChanged("SensorOpt");
            }
        }
        public bool boolSwitchOpt              //This option is to make the Switch Type Selection Writable value false if none is selected
        {
            get { return _boolSwitchOpt; }
            set
            {
                _boolSwitchOpt = value;
                SetPropertyChanged("boolSwitchOpt");
            }
        }
        public Visibility VisNXSMPSensor
        {
            get { return _VisNXSMPSensor; }
            set { _VisNXSMPSensor = value;
                SetPropertyChanged("VisNXSMPSensor");
            }
        }
        public Visibility VisOccPancySensor
        {
            get { return _VisOccPancySensor; }
            set
            {
                _VisOccPancySensor = value;
                SetPropertyChanged("VisOccPancySensor");
            }
        }

        /// <summary>
        /// Caption for the most recently changed choice. Each H-prefixed string setter clears it
        /// first and refills it only when the value is not NONE (or, for Bluetooth, not NO). In a
        /// cascade, the last setter to run decides what is shown.
        /// </summary>
        public string LabelDescText
        {
            get { return _LabelDescText; }
            set
            {
                _LabelDescText = value;
                SetPropertyChanged("LabelDescText");
            }
        }


        #region"Constructor to initialize the view & Default functions"
        /// <summary>
        /// The option collections are built first because SetDefaultValues indexes into them and
        /// would fail on a null collection. The final SetImageOptions restores the controller-1
        /// picture, since the last default chosen in SetDefaultValues, the switch series NONE, asks
        /// for the NONE picture. The Reset command runs SetDefaultValues without that final call.
        /// </summary>
        public GeneralInputsViewModel()
        {
            CollRoomControl1();
            CollRoomControl2();
            CollEmerControl();
            CollBridgeRadioControl();
            CollBlueThoothControl();
            CollSensorControl();
            NXSMPSensorColl();
            NXSMPSensorsQtyList();
            NXDSSensorsQtyList();
            NXOSOMSensorsQtyList();
            NXOSLOSensorsQtyList();
            NXSwitchQtyCollectionsList();
            NXSwitchTypeList();
            NXSwitchSeriesList();
            String userName = System.Environment.UserName;
            // A failure to create the Downloads folder is swallowed. OutputLocation below still
            // points at that path, and the user can replace it with BrowseFolder.
            if (!System.IO.Directory.Exists(@"C:\Users\" + userName + @"\Downloads"))
            {
                try
                {
                    System.IO.Directory.CreateDirectory(@"C:\Users\" + userName + @"\Downloads");
                }
                catch
                {
                }
            }
            OutputLocation = @"C:\Users\" + userName + @"\Downloads";
            GetPBUForController();
            SetDefaultValues();
            SetImageOptions(_Controller1Text);
        }

        /// <summary>
        /// Restores each top-level choice by assigning items taken from the current collections, so
        /// every selection setter runs with its side effects; the Reset command uses it too. Order
        /// matters: the controller-1 choice rebuilds the controller-2 list, and a bridge-radio
        /// choice rebuilds the Bluetooth list, so later loops search the lists as those cascades
        /// left them. The NXSMP model and the sensor and switch quantities keep their InputDet
        /// values, which go uncharged while their parent choice is NONE.
        /// </summary>
        public void SetDefaultValues()
        {
            SensorDesc1 = _DsDesc1;
            SensorDesc2 = _DsDesc2;
            SensorOpt = false;
            VisOccPancySensor = Visibility.Visible;
            VisNXSMPSensor = Visibility.Hidden;
            boolSwitchOpt = false;
            //select room controller 1 selection with NXRCFX-2RD Selected
            for (int i = 0; i <= OptCntr1Coll.Count - 1; i++)
            {
                OptRoomCtrlSelection _OptCntr1Coll1 = OptCntr1Coll[i];
                if (_OptCntr1Coll1.Header == _Controller1Text)
                {
                    SelRoomContrl1 = _OptCntr1Coll1;
                    break;
                }
            }
            //select room controller 2 as None
            for (int i = 0; i <= OptCntr2Coll.Count - 1; i++)
            {
                OptRoomCtrlSelection _OptCntr2Coll2 = OptCntr2Coll[i];
                if (_OptCntr2Coll2.Header == OptNone)
                {
                    SelRoomContrl2 = _OptCntr2Coll2;
                    break;
                }
            }
            //select Emergency controller as None
            for (int i = 0; i <= OptEmerCntrCol.Count - 1; i++)
            {
                OptRoomCtrlSelection _OptEmerCntrCol1 = OptEmerCntrCol[i];
                if (_OptEmerCntrCol1.Header == OptNone)
                {
                    SelEmerContrl = _OptEmerCntrCol1;
                    break;
                }
            }
            //select Bridge radio controller as None
            for (int i = 1; i <= OptBridRadioCntrCol.Count - 1; i++)
            {
                OptRoomCtrlSelection _OptBridRadioCntrCol1 = OptBridRadioCntrCol[i];
                if (_OptBridRadioCntrCol1.Header == OptNone)
                {
                    SelBridRadioContrl = _OptBridRadioCntrCol1;
                    break;
                }
            }
            // Rebuilds the YES/NO list with new items before NO is picked from it, so YES is
            // offered again even if an earlier NXRM-H choice had narrowed the list.
            CollBlueThoothControl();
            //select Bluethooth controller as  No/none
            for (int i = 0; i <= OptBlutThoothCntrCol.Count - 1; i++)
            {
                OptRoomCtrlSelection _OptBlutThoothCntrCol1 = OptBlutThoothCntrCol[i];
                if (_OptBlutThoothCntrCol1.Header == _NoOpt)
                {
                    SelBlutThoothContrl = _OptBlutThoothCntrCol1;
                    break;
                }
            }
            //select Sensor type as None
            for (int i = 0; i <= OptSensorCntrCol.Count - 1; i++)
            {
                OptRoomCtrlSelection _OptSensorCntrCol1 = OptSensorCntrCol[i];
                if (_OptSensorCntrCol1.Header == OptNone)
                {
                    SelSensorType = _OptSensorCntrCol1;
                    break;
                }
            }
            //select switch series as None
            for (int i = 0; i <= NXSwitchSeriesColl.Count - 1; i++)
            {
                NXSwitchSeries _NX1 = NXSwitchSeriesColl[i];
                if (_NX1.SwitchType == OptNone)
                {
                    NXSwitchSeriesSel = _NX1;
                    break;
                }
            }
            // Set last because the cascades above end with NONE or NO choices, whose setters blank
            // the caption; the switch-series NONE is the last of them.
            LabelDescText = _Controller1Text;
            // Recomputed from the default choices made above; this also shows the figure.
            GetPBUForController();
            // The progress flags are set only here. The loader shown during drawing is driven
            // through UIHelper in Generate_Drawings instead.
            boolProgressVisible = Visibility.Collapsed;
            boolProgressActive = false;
            EnableMainWindow = true;
        }
        #endregion

        #region "Room Controller 1 Collection"
        public string OptNone
        {
            get
            {
                return _OptNone;
            }
        }
        public string HStrRoomController1
        {
            get
            {
                return InputDet.RoomController1;
            }
            set
            {

                InputDet.RoomController1 = value;
                LabelDescText = "";
                if (InputDet.RoomController1 != _OptNone)
                {
                    LabelDescText = InputDet.RoomController1;
                    SetPropertyChanged("LabelDescText");
                }
                SetPropertyChanged("HStrRoomController1");
            }
        }
        private OptRoomCtrlSelection _SelRoomContrl1 = null;
        /// <summary>
        /// Ignores null. The caption, picture and budget are updated for the new controller before
        /// controller 2 is reset below, so the budget is computed twice: first with the old
        /// controller 2, then with NONE.
        /// </summary>
        public OptRoomCtrlSelection SelRoomContrl1
        {
            get
            {
                return _SelRoomContrl1;
            }
            set
            {
                if (value != null)
                {
                    _SelRoomContrl1 = value;
                    HStrRoomController1 = _SelRoomContrl1.Header;
                    SetImageOptions(_SelRoomContrl1.Header);
                    GetPBUForController();
                    // Controller 2 is limited to the model of controller 1 or NONE. NXRCFX-2RD
                    // gives [NXRCFX-2RD, NONE], and any other header gives [NXRCFX-1RD, NONE]. The
                    // list is replaced with new items, so the previous controller-2 item is no
                    // longer part of it.
                    if (_SelRoomContrl1.Header == _Controller1Text)
                    {
                        List<OptRoomCtrlSelection> _optCntr2CollSelectionSetter = new List<OptRoomCtrlSelection>();
                        _optCntr2CollSelectionSetter.Add(new OptRoomCtrlSelection() { Header = _Controller1Text });
                        _optCntr2CollSelectionSetter.Add(new OptRoomCtrlSelection() { Header = OptNone });
                        OptCntr2Coll = new ObservableCollection<OptRoomCtrlSelection>(_optCntr2CollSelectionSetter);
                    }
                    else
                    {
                        List<OptRoomCtrlSelection> _optCntr2CollSelectionSetter = new List<OptRoomCtrlSelection>();
                        _optCntr2CollSelectionSetter.Add(new OptRoomCtrlSelection() { Header = _Controller2Text });
                        _optCntr2CollSelectionSetter.Add(new OptRoomCtrlSelection() { Header = OptNone });
                        OptCntr2Coll = new ObservableCollection<OptRoomCtrlSelection>(_optCntr2CollSelectionSetter);
                    }
                    // Selecting NONE runs the controller-2 setter, which blanks the caption, asks
                    // for the NONE picture and recomputes. If no NONE image exists, the
                    // controller-1 picture stays. With no other charged choices, one controller
                    // then reads 30.
                    for (int i = 0; i <= OptCntr2Coll.Count - 1; i++)
                    {
                        OptRoomCtrlSelection _OptCntr2Coll2 = OptCntr2Coll[i];
                        if (_OptCntr2Coll2.Header == _OptNone)
                        {
                            SelRoomContrl2 = _OptCntr2Coll2;
                            break;
                        }
                    }
                    SetPropertyChanged("HStrRoomController1");
                    SetPropertyChanged("SelRoomContrl1");
                }

            }
        }
        private ObservableCollection<OptRoomCtrlSelection> _OptCntr1Coll = null;
        public ObservableCollection<OptRoomCtrlSelection> OptCntr1Coll
        {
            get
            {
                return _OptCntr1Coll;
            }
            set
            {
                if (value != null)
                {
                    _OptCntr1Coll = value;
                    SetPropertyChanged("OptCntr1Coll");

                }
            }
        }

        private List<OptRoomCtrlSelection> _OptCntr1CollSetter = null;
        /// <summary>
        /// Unlike the other list setters, this one raises the change under the OptCntr1Coll name,
        /// not its own.
        /// </summary>
        public List<OptRoomCtrlSelection> OptCntr1CollSetter
        {
            get
            {
                return _OptCntr1CollSetter;
            }
            set
            {
                if (value != null)
                {
                    _OptCntr1CollSetter = value;
                    SetPropertyChanged("OptCntr1Coll");
                }
            }
        }

        /// <summary>
        /// Builds the two controller-1 options only on the first call, while OptCntr1CollSetter is
        /// still null. Later calls return the existing collection unchanged.
        /// </summary>
        public ObservableCollection<OptRoomCtrlSelection> CollRoomControl1()
        {
            if (OptCntr1CollSetter == null)
            {
                OptCntr1CollSetter = new List<OptRoomCtrlSelection>();
                OptCntr1CollSetter.Add(new OptRoomCtrlSelection() { Header = _Controller1Text });
                OptCntr1CollSetter.Add(new OptRoomCtrlSelection() { Header = _Controller2Text });
                OptCntr1Coll = new ObservableCollection<OptRoomCtrlSelection>(OptCntr1CollSetter);
            }
            return OptCntr1Coll;

        }
        #endregion

        #region"Room Controller2 Collections"
        public string HStrRoomController2
        {
            get
            {
                return InputDet.RoomController2;
            }
            set
            {
                LabelDescText = "";
                InputDet.RoomController2 = value;
                if (InputDet.RoomController2 != _OptNone)
                {
                    LabelDescText = InputDet.RoomController2;
                    SetPropertyChanged("LabelDescText");
                }
                SetPropertyChanged("HStrRoomController2");
            }
        }
        private OptRoomCtrlSelection _SelRoomContrl2 = null;
        /// <summary>
        /// Ignores null. Either controller model here adds 30 in GetPBUForController and NONE adds
        /// nothing; with both slots filled the figure starts at 60. The picture follows the header,
        /// so NONE asks for the NONE picture.
        /// </summary>
        public OptRoomCtrlSelection SelRoomContrl2
        {
            get
            {
                return _SelRoomContrl2;
            }
            set
            {
                if (value != null)
                {
                    _SelRoomContrl2 = value;
                    HStrRoomController2 = _SelRoomContrl2.Header;
                    SetImageOptions((_SelRoomContrl2.Header));
                    SetPropertyChanged("HStrRoomController2");
                    SetPropertyChanged("SelRoomContrl2");
                    GetPBUForController();
                }

            }
        }
        private ObservableCollection<OptRoomCtrlSelection> _OptCntr2Coll = null;
        public ObservableCollection<OptRoomCtrlSelection> OptCntr2Coll
        {
            get
            {
                return _OptCntr2Coll;
            }
            set
            {
                if (value != null)
                {
                    _OptCntr2Coll = value;
                    SetPropertyChanged("OptCntr2Coll");

                }
            }
        }


        private List<OptRoomCtrlSelection> _OptCntr2CollSetter = null;
        public List<OptRoomCtrlSelection> OptCntr2CollSetter
        {
            get
            {
                return _OptCntr2CollSetter;
            }
            set
            {

                if (value != null)
                {
                    _OptCntr2CollSetter = value;
                    SetPropertyChanged("OptCntr2CollSetter");
                }
            }
        }

        /// <summary>
        /// Builds the full three-entry list once. The first controller-1 choice replaces
        /// OptCntr2Coll with the two-entry list from SelRoomContrl1, and this method never rebuilds
        /// the full list afterwards because OptCntr2CollSetter stays set.
        /// </summary>
        public ObservableCollection<OptRoomCtrlSelection> CollRoomControl2()
        {
            if (OptCntr2CollSetter == null)
            {
                OptCntr2CollSetter = new List<OptRoomCtrlSelection>();
                OptCntr2CollSetter.Add(new OptRoomCtrlSelection() { Header = _Controller1Text });
                OptCntr2CollSetter.Add(new OptRoomCtrlSelection() { Header = _Controller2Text });
                OptCntr2CollSetter.Add(new OptRoomCtrlSelection() { Header = _OptNone });
                OptCntr2Coll = new ObservableCollection<OptRoomCtrlSelection>(OptCntr2CollSetter);
            }

            return OptCntr2Coll;

        }
        /// <summary>
        /// Unlike CollRoomControl2, this rebuilds the three-entry list with new items on every call
        /// and does not record it in OptCntr2CollSetter.
        /// </summary>
        public ObservableCollection<OptRoomCtrlSelection> CollRoomControl2Selection()
        {

            List<OptRoomCtrlSelection> _optCntr2CollSelectionSetter = new List<OptRoomCtrlSelection>();
            _optCntr2CollSelectionSetter.Add(new OptRoomCtrlSelection() { Header = _Controller1Text });
            _optCntr2CollSelectionSetter.Add(new OptRoomCtrlSelection() { Header = _Controller2Text });
            _optCntr2CollSelectionSetter.Add(new OptRoomCtrlSelection() { Header = _OptNone });
            OptCntr2Coll = new ObservableCollection<OptRoomCtrlSelection>(_optCntr2CollSelectionSetter);
            return OptCntr2Coll;

        }
        #endregion

        #region "Emergency controller Collections"
        public string HStrEmergencyController
        {
            get
            {
                return InputDet.EmergencyController;
            }
            set
            {
                InputDet.EmergencyController = value;
                LabelDescText = "";
                if (InputDet.EmergencyController != _OptNone)
                {
                    LabelDescText = InputDet.EmergencyController;
                    SetPropertyChanged("LabelDescText");
                }
                SetPropertyChanged("HStrEmergencyController");
            }
        }
        private OptRoomCtrlSelection _SelEmerContrl = null;
        /// <summary>
        /// The budget is recomputed here, but since the emergency controller has no term in
        /// GetPBUForController, the figure does not change with this choice.
        /// </summary>
        public OptRoomCtrlSelection SelEmerContrl
        {
            get
            {
                return _SelEmerContrl;
            }
            set
            {
                if (value != null)
                {
                    _SelEmerContrl = value;
                    HStrEmergencyController = _SelEmerContrl.Header;
                    SetPropertyChanged("HStrEmergencyController");
                    SetPropertyChanged("SelEmerContrl");
                    SetImageOptions((_SelEmerContrl.Header));
                    GetPBUForController();
                }
            }
        }
        private ObservableCollection<OptRoomCtrlSelection> _OptEmerCntrCol = null;
        public ObservableCollection<OptRoomCtrlSelection> OptEmerCntrCol
        {
            get
            {
                return _OptEmerCntrCol;
            }
            set
            {
                if (value != null)
                {
                    _OptEmerCntrCol = value;
                    SetPropertyChanged("OptEmerCntrCol");
                }
            }
        }


        private List<OptRoomCtrlSelection> _OptEmerCollSetter = null;
        public List<OptRoomCtrlSelection> OptEmerCollSetter
        {
            get
            {
                return _OptEmerCollSetter;
            }
            set
            {
                if (value != null)
                {
                    _OptEmerCollSetter = value;
                    SetPropertyChanged("OptEmerCollSetter");
                }

            }
        }

        /// <summary>
        /// Items are added as controllers 1, 3, 2 and then NONE, so the list shows them in that
        /// order, not in the order of the constant names.
        /// </summary>
        public ObservableCollection<OptRoomCtrlSelection> CollEmerControl()
        {
            if (OptEmerCollSetter == null)
            {
                OptEmerCollSetter = new List<OptRoomCtrlSelection>();
                OptEmerCollSetter.Add(new OptRoomCtrlSelection() { Header = _EmerAccController1 });
                OptEmerCollSetter.Add(new OptRoomCtrlSelection() { Header = _EmerAccController3 });
                OptEmerCollSetter.Add(new OptRoomCtrlSelection() { Header = _EmerAccController2 });
                OptEmerCollSetter.Add(new OptRoomCtrlSelection() { Header = _OptNone });
                OptEmerCntrCol = new ObservableCollection<OptRoomCtrlSelection>(OptEmerCollSetter);
            }

            return OptEmerCntrCol;

        }
        #endregion

        #region "Bridge Radio controller collections"
        public string HStrBridgeRadioController
        {
            get
            {
                return InputDet.BridgeRadioController;
            }
            set
            {
                LabelDescText = "";
                InputDet.BridgeRadioController = value;
                SetPropertyChanged("HStrBridgeRadioController");
                if (InputDet.BridgeRadioController != _OptNone)
                {
                    // The caption takes the incoming value directly. It is blanked again when
                    // SelBridRadioContrl resets the Bluetooth choice to NO.
                    LabelDescText = value;
                    SetPropertyChanged("LabelDescText");
                }
            }
        }
        private OptRoomCtrlSelection _SelBridRadioContrl = null;
        /// <summary>
        /// NXRM-H narrows the Bluetooth list to NO alone, and every other bridge choice restores
        /// YES and NO. In both cases NO is then selected, which clears any earlier YES and its
        /// deduction. That Bluetooth setter blanks the bridge caption just set; because NO asks for
        /// no picture, the bridge picture stays.
        /// </summary>
        public OptRoomCtrlSelection SelBridRadioContrl
        {
            get
            {
                return _SelBridRadioContrl;
            }
            set
            {
                if (value != null)
                {
                    _SelBridRadioContrl = value;
                    SetPropertyChanged("SelBridRadioContrl");
                    HStrBridgeRadioController = _SelBridRadioContrl.Header;
                    SetPropertyChanged("HStrBridgeRadioController");
                    SetImageOptions((SelBridRadioContrl.Header));
                    if (SelBridRadioContrl.Header == _RadioBridgeModule2)
                    {
                        CollBlueThoothControlNXRM();
                        for (int i = 0; i <= OptBlutThoothCntrCol.Count - 1; i++)
                        {
                            OptRoomCtrlSelection _OptBlutThoothCntrCol1 = OptBlutThoothCntrCol[i];
                            if (_OptBlutThoothCntrCol1.Header == _NoOpt)
                            {
                                SelBlutThoothContrl = _OptBlutThoothCntrCol1;
                                break;
                            }
                        }
                    }
                    else
                    {
                        CollBlueThoothControl();
                        //select Bluethooth controller as  No/none
                        for (int i = 0; i <= OptBlutThoothCntrCol.Count - 1; i++)
                        {
                            OptRoomCtrlSelection _OptBlutThoothCntrCol1 = OptBlutThoothCntrCol[i];
                            if (_OptBlutThoothCntrCol1.Header == _NoOpt)
                            {
                                SelBlutThoothContrl = _OptBlutThoothCntrCol1;
                                break;
                            }
                        }
                    }
                    // Recomputed after the Bluetooth reset, so the figure reflects both. For
                    // example, two controllers with NXRM-H read 60 − 15 = 45.
                    GetPBUForController();
                }
            }
        }
        private ObservableCollection<OptRoomCtrlSelection> _OptBridRadioCntrCol = null;
        public ObservableCollection<OptRoomCtrlSelection> OptBridRadioCntrCol
        {
            get
            {
                return _OptBridRadioCntrCol;
            }
            set
            {
                // Unlike the sibling collection setters, this one accepts null and raises the
                // change even when the same collection is assigned again.
                if (value != _OptBridRadioCntrCol) _OptBridRadioCntrCol = value;
                SetPropertyChanged("OptBridRadioCntrCol");

            }
        }


        private List<OptRoomCtrlSelection> _OptBridRadioCollSetter = null;

        public List<OptRoomCtrlSelection> OptBridRadioCollSetter
        {
            get
            {
                return _OptBridRadioCollSetter;
            }
            set
            {
                if (value != null)
                {
                    _OptBridRadioCollSetter = value;
                    SetPropertyChanged("OptBridRadioCollSetter");
                }
            }
        }

        /// <summary>
        /// Builds the three bridge options once, while OptBridRadioCollSetter is still null, and
        /// afterwards returns the same collection.
        /// </summary>
        public ObservableCollection<OptRoomCtrlSelection> CollBridgeRadioControl()
        {
            if (OptBridRadioCollSetter == null)
            {
                OptBridRadioCollSetter = new List<OptRoomCtrlSelection>();
                OptBridRadioCollSetter.Add(new OptRoomCtrlSelection() { Header = _RadioBridgeModule1 });
                OptBridRadioCollSetter.Add(new OptRoomCtrlSelection() { Header = _RadioBridgeModule2 });
                OptBridRadioCollSetter.Add(new OptRoomCtrlSelection() { Header = _OptNone });
                OptBridRadioCntrCol = new ObservableCollection<OptRoomCtrlSelection>(OptBridRadioCollSetter);
            }

            return OptBridRadioCntrCol;

        }
        #endregion

        #region "Bluethooth communication controller collections"
        public string HStrBlueThoothController
        {
            get
            {
                return InputDet.BlueThoothController;
            }
            set
            {
                InputDet.BlueThoothController = value;
                LabelDescText = "";
                // Any value other than NO shows the fixed NXBTC caption instead of the header
                // text.
                if (InputDet.BlueThoothController != _NoOpt)
                {
                    LabelDescText = "NXBTC";
                    SetPropertyChanged("LabelDescText");
                }

                SetPropertyChanged("HStrBlueThoothController");
            }
        }
        private OptRoomCtrlSelection _SelBlutThoothContrl = null;
        /// <summary>
        /// Only YES changes the picture, to the NXBTC image; NO leaves the current picture in
        /// place. YES subtracts intPDUNXBTC once, so one controller with Bluetooth reads 30 − 1 =
        /// 29.
        /// </summary>
        public OptRoomCtrlSelection SelBlutThoothContrl
        {
            get
            {
                return _SelBlutThoothContrl;
            }
            set
            {
                if (value != null)
                {
                    _SelBlutThoothContrl = value;
                    HStrBlueThoothController = _SelBlutThoothContrl.Header;
                    if ( _SelBlutThoothContrl.Header == _YesOpt)
                    {
                        SetImageOptions("NXBTC");
                    }
                    SetPropertyChanged("HStrBlueThoothController");
                    SetPropertyChanged("SelBlutThoothContrl");
                    GetPBUForController();
                }
            }
        }
        private ObservableCollection<OptRoomCtrlSelection> _OptBlutThoothCntrCol = null;
        public ObservableCollection<OptRoomCtrlSelection> OptBlutThoothCntrCol
        {
            get
            {
                return _OptBlutThoothCntrCol;
            }
            set
            {
                if (value != null)
                {
                    _OptBlutThoothCntrCol = value;
                    SetPropertyChanged("OptBlutThoothCntrCol");
                }
            }
        }


        private List<OptRoomCtrlSelection> _OptBluThoothCollSetter = null;

        public List<OptRoomCtrlSelection> OptBluThoothCollSetter
        {
            get
            {
                return _OptBluThoothCollSetter;
            }
            set
            {
                if (value != null)
                {
                    _OptBluThoothCollSetter = value;
                    SetPropertyChanged("OptBluThoothCollSetter");
                }
            }
        }

        /// <summary>
        /// Unlike the other list builders, this one rebuilds on every call with new items, so an
        /// item selected from the previous list is no longer part of it. Callers select NO from the
        /// new list immediately afterwards.
        /// </summary>
        public ObservableCollection<OptRoomCtrlSelection> CollBlueThoothControl()
        {

            OptBluThoothCollSetter = new List<OptRoomCtrlSelection>();
            OptBluThoothCollSetter.Add(new OptRoomCtrlSelection() { Header = _YesOpt });
            OptBluThoothCollSetter.Add(new OptRoomCtrlSelection() { Header = _NoOpt });
            OptBlutThoothCntrCol = new ObservableCollection<OptRoomCtrlSelection>(OptBluThoothCollSetter);
            return OptBlutThoothCntrCol;
        }
        /// <summary>
        /// Single-entry list used while NXRM-H is the bridge radio, which leaves NO as the only
        /// Bluetooth choice.
        /// </summary>
        public ObservableCollection<OptRoomCtrlSelection> CollBlueThoothControlNXRM()
        {
            OptBluThoothCollSetter = new List<OptRoomCtrlSelection>();
            OptBluThoothCollSetter.Add(new OptRoomCtrlSelection() { Header = _NoOpt });
            OptBlutThoothCntrCol = new ObservableCollection<OptRoomCtrlSelection>(OptBluThoothCollSetter);
            return OptBlutThoothCntrCol;
        }
        #endregion

        #region "Sensors collections"
        public string HStrSensorType
        {
            get
            {
                return InputDet.SensorType;
            }
            set
            {
                InputDet.SensorType = value;
                LabelDescText = "";
                if (InputDet.SensorType != _OptNone)

                {
                    LabelDescText = InputDet.SensorType;
                    SetPropertyChanged("LabelDescText");

                }
                SetPropertyChanged("HStrSensorType");
            }
        }
        private OptRoomCtrlSelection _SelSensorType = null;
        /// <summary>
        /// Each branch swaps the captions and panels, then picks default sub-choices whose setters
        /// do the rest: the first model and quantity 1 for NXSMP, and quantity 0 on all three lists
        /// for occupancy sensors. The budget is recomputed through those quantity setters, except
        /// in the NONE branch, which recomputes directly. A header matching none of the three texts
        /// is stored, captioned and notified, and nothing more.
        /// </summary>
        public OptRoomCtrlSelection SelSensorType
        {
            get
            {
                return _SelSensorType;
            }
            set
            {
                if (value != null)
                {
                    _SelSensorType = value;
                    HStrSensorType = _SelSensorType.Header;
                    if (HStrSensorType == _TxtNXSMP)
                    {
                        SensorDesc1 = _SMPDesc1;
                        SensorDesc2 = _SMPDesc2;
                        SensorOpt = true;
                        VisNXSMPSensor = Visibility.Visible;
                        VisOccPancySensor = Visibility.Hidden;
                        SetPropertyChanged("SensorDesc1");
                        SetPropertyChanged("SensorDesc2");
                        SetPropertyChanged("SensorOpt1");
                        SetImageOptions((_TxtNXSMP));
                        // SMPSensorType sets the caption to the model name and shows that model's
                        // picture, replacing the NXSMP picture requested just above. The quantity
                        // setter then recomputes, so one controller with one sensor reads 30 − 3 =
                        // 27.
                        for (int i=0;i<=SMPSensorselection.Count-1;i++)
                        {
                            if(SMPSensorselection[i].SensorType== SMPSensorsList[0])
                            { SMPSensorType = SMPSensorselection[i]; break ; }
                        }
                        for (int i = 0; i <= SMPSensorQtySelection.Count - 1; i++)
                        {
                            if (SMPSensorQtySelection[i].Qty == SMPSensorQtyList[0])
                            { SMPSensorSelectedQty = SMPSensorQtySelection[i]; break; }
                        }
                    }

                    else if (HStrSensorType == _TxtOccupancySensor)
                    {
                        SensorDesc1 = _DsDesc1;
                        SensorDesc2 = _DsDesc2;
                        SensorOpt = true;
                        VisNXSMPSensor = Visibility.Hidden;
                        VisOccPancySensor = Visibility.Visible;
                        SetPropertyChanged("SensorDesc1");
                        SetPropertyChanged("SensorDesc2");
                        SetPropertyChanged("SensorOpt1");
                        SetImageOptions((_TxtOccupancySensor));
                        // All three occupancy quantities start at 0 and add no charge. The caption
                        // stays OCCUPANCY SENSOR because the quantity setters do not touch it.
                        // NXDS units are never charged; only NXOSOM and NXOSLO units subtract 4
                        // each.
                        for (int i = 0; i <= NXDSQtySelection.Count - 1; i++)
                        {
                            if (NXDSQtySelection[i].Qty == NXDSQtyList[0])
                            { NXDSSelectedQty = NXDSQtySelection[i]; break; }
                        }
                        for (int i = 0; i <= NXOSOMQtySelection.Count - 1; i++)
                        {
                            if (NXOSOMQtySelection[i].Qty == NXOSOMQtyList[0])
                            { NXOSOMSelectedQty = NXOSOMQtySelection[i]; break; }
                        }
                        for (int i = 0; i <= NXOSLOQtySelection.Count - 1; i++)
                        {
                            if (NXOSLOQtySelection[i].Qty == NXOSLOQtyList[0])
                            { NXOSLOSelectedQty = NXOSLOQtySelection[i]; break; }
                        }
                    }
                    else if (HStrSensorType == _OptNone)
                    {
                        // Earlier NXSMP or occupancy quantities stay in InputDet, but
                        // GetPBUForController ignores them while the sensor type is NONE.
                        GetPBUForController();
                        SetImageOptions(OptNone);
                        SensorDesc1 = _DsDesc1;
                        SensorDesc2 = _DsDesc2;
                        SensorOpt = false;
                        VisNXSMPSensor = Visibility.Hidden;
                        VisOccPancySensor = Visibility.Visible;
                        SetPropertyChanged("SensorDesc1");
                        SetPropertyChanged("SensorDesc2");
                        SetPropertyChanged("SensorOpt1");
                    }
                    SetPropertyChanged("HStrSensorType");
                    SetPropertyChanged("SelSensorType");
                }
            }
        }
        private ObservableCollection<OptRoomCtrlSelection> _OptSensorCntrCol = null;
        public ObservableCollection<OptRoomCtrlSelection> OptSensorCntrCol
        {
            get
            {
                return _OptSensorCntrCol;
            }
            set
            {
                if (value != null)
                {
                    _OptSensorCntrCol = value;
                    SetPropertyChanged("OptSensorCntrCol");
                }
            }
        }


        private List<OptRoomCtrlSelection> _OptSensorCollSetter = null;
        public List<OptRoomCtrlSelection> OptSensorCollSetter
        {
            get
            {
                return _OptSensorCollSetter;
            }
            set
            {
                if (value != null)
                {
                    _OptSensorCollSetter = value;
                    SetPropertyChanged("OptSensorCollSetter");
                }
            }
        }

        /// <summary>
        /// Builds the three sensor-type options once, while OptSensorCollSetter is still null, and
        /// afterwards returns the same collection.
        /// </summary>
        public ObservableCollection<OptRoomCtrlSelection> CollSensorControl()
        {
            if (OptSensorCollSetter == null)
            {
                OptSensorCollSetter = new List<OptRoomCtrlSelection>();
                OptSensorCollSetter.Add(new OptRoomCtrlSelection() { Header = _TxtOccupancySensor });
                OptSensorCollSetter.Add(new OptRoomCtrlSelection() { Header = _TxtNXSMP });
                OptSensorCollSetter.Add(new OptRoomCtrlSelection() { Header = _OptNone });
                OptSensorCntrCol = new ObservableCollection<OptRoomCtrlSelection>(OptSensorCollSetter);
            }

            return OptSensorCntrCol;

        }
        #endregion

        #region "NXSMPSensor Collections"
        public string HStrNXSMPSensorType
        {
            get
            {
                return InputDet.NXSMPSensorType;
            }
            set
            {
                InputDet.NXSMPSensorType = value;
                LabelDescText = "";
                if (InputDet.NXSMPSensorType != _OptNone)
                {

                    LabelDescText = InputDet.NXSMPSensorType;
                    SetPropertyChanged("LabelDescText");
                }
                SetPropertyChanged("HStrNXSMPSensorType");
            }
        }
        private ObservableCollection<NXSMPSensorCollection> _SMPSensorselection = null;
        public ObservableCollection<NXSMPSensorCollection> SMPSensorselection
        {
            get
            {
                return _SMPSensorselection;
            }
            set
            {
                if (value != null)
                {
                    _SMPSensorselection = value;
                    SetPropertyChanged("SMPSensorselection");

                }
            }
        }
        private NXSMPSensorCollection _SMPSensorType = null;
        /// <summary>
        /// Does not recompute the budget, because the NXSMP charge depends only on the quantity,
        /// not on the model.
        /// </summary>
        public NXSMPSensorCollection SMPSensorType
        {
            get
            {
                return _SMPSensorType;
            }
            set
            {
                if (value != null)
                {
                    _SMPSensorType = value;
                    HStrNXSMPSensorType = _SMPSensorType.SensorType;
                    SetPropertyChanged("HStrNXSMPSensorType");
                    SetPropertyChanged("SMPSensorType");
                    SetImageOptions((_SMPSensorType.SensorType));
                }
            }
        }
        /// <summary>
        /// Rebuilds the model list with new items on each call. Every item gets Id 1, so code
        /// elsewhere finds an entry by SensorType, not by Id.
        /// </summary>
        public ObservableCollection<NXSMPSensorCollection> NXSMPSensorColl()
        {
            ObservableCollection<NXSMPSensorCollection> _SMPSensor = new ObservableCollection<NXSMPSensorCollection>();
            for (int i = 0; i < SMPSensorsList.Count; i++)
            {
                _SMPSensor.Add(new NXSMPSensorCollection() { Id = 1, SensorType = SMPSensorsList[i] });
            }
            SMPSensorselection = _SMPSensor;
            return SMPSensorselection;
        }

        public int HIntNXSMPSensorQty
        {
            get
            {
                return InputDet.NXSMPSensorQty;
            }
            set
            {
                InputDet.NXSMPSensorQty = value;
                SetPropertyChanged("HIntNXSMPSensorQty");

            }
        }
        private ObservableCollection<NXSMPSensorsQty> _SMPSensorQtySelection = null;
        public ObservableCollection<NXSMPSensorsQty> SMPSensorQtySelection
        {
            get
            {
                return _SMPSensorQtySelection;
            }
            set
            {
                if (value != null)
                {
                    _SMPSensorQtySelection = value;
                    SetPropertyChanged("SMPSensorQtySelection");

                }
            }
        }
        private NXSMPSensorsQty _SMPSensorSelectedQty = null;
        /// <summary>
        /// The charge is the quantity times intPDUNXSMPSensor, applied only while the sensor type
        /// is NXSMP. For example, 3 sensors subtract 9, so one controller reads 21.
        /// </summary>
        public NXSMPSensorsQty SMPSensorSelectedQty
        {
            get
            {
                return _SMPSensorSelectedQty;
            }
            set
            {
                if (value != null)
                {
                    _SMPSensorSelectedQty = value;
                    HIntNXSMPSensorQty = _SMPSensorSelectedQty.Qty;
                    SetPropertyChanged("SMPSensorSelectedQty");
                    GetPBUForController();

                }
            }
        }
        /// <summary>
        /// Quantities 1 to 3, each with Id 1. SelSensorType finds its default here by Qty.
        /// </summary>
        public ObservableCollection<NXSMPSensorsQty> NXSMPSensorsQtyList()
        {
            ObservableCollection<NXSMPSensorsQty> _HIntNXSMPSensorQty = new ObservableCollection<NXSMPSensorsQty>();
            for (int i = 0; i < SMPSensorQtyList.Count; i++)
            {
                _HIntNXSMPSensorQty.Add(new NXSMPSensorsQty() { Id = 1, Qty = SMPSensorQtyList[i] });
            }
            SMPSensorQtySelection = _HIntNXSMPSensorQty;
            return SMPSensorQtySelection;
        }
        #endregion

        #region"NXDS Collections"
        public int HIntNXDSQty
        {
            get
            {
                return InputDet.NXDSQty;
            }
            set
            {
                InputDet.NXDSQty = value;
                SetPropertyChanged("HIntNXDSQty");

            }
        }

        private ObservableCollection<NXSMPSensorsQty> _NXDSQtySelection = null;

        public ObservableCollection<NXSMPSensorsQty> NXDSQtySelection
        {
            get
            {
                return _NXDSQtySelection;
            }
            set
            {
                if (value != null)
                {
                    _NXDSQtySelection = value;
                    SetPropertyChanged("NXDSQtySelection");

                }
            }
        }
        private NXSMPSensorsQty _NXDSSelectedQty = null;
        /// <summary>
        /// Unlike the NXOSOM and NXOSLO setters, this one does not recompute, because
        /// GetPBUForController has no NXDS term.
        /// </summary>
        public NXSMPSensorsQty NXDSSelectedQty
        {
            get
            {
                return _NXDSSelectedQty;
            }
            set
            {
                if (value != null)
                {
                    _NXDSSelectedQty = value;
                    HIntNXDSQty = _NXDSSelectedQty.Qty;
                    SetPropertyChanged("NXDSSelectedQty");

                }
            }
        }
        public ObservableCollection<NXSMPSensorsQty> NXDSSensorsQtyList()
        {
            ObservableCollection<NXSMPSensorsQty> _HIntNXDSSensorQty = new ObservableCollection<NXSMPSensorsQty>();
            for (int i = 0; i < NXDSQtyList.Count; i++)
            {
                _HIntNXDSSensorQty.Add(new NXSMPSensorsQty() { Id = 1, Qty = NXDSQtyList[i] });
            }
            NXDSQtySelection = _HIntNXDSSensorQty;
            return NXDSQtySelection;
        }
        #endregion

        #region"NXOSOM QTY collections"
        public int HIntNXOSOMQty
        {
            get
            {
                return InputDet.NXOSOMQty;
            }
            set
            {
                InputDet.NXOSOMQty = value;
                SetPropertyChanged("HIntNXOSOMQty");
            }
        }

        private ObservableCollection<NXSMPSensorsQty> _NXOSOMQtySelection = null;
        public ObservableCollection<NXSMPSensorsQty> NXOSOMQtySelection
        {
            get
            {
                return _NXOSOMQtySelection;
            }
            set
            {
                if (value != null)
                {
                    _NXOSOMQtySelection = value;
                    SetPropertyChanged("NXOSOMQtySelection");

                }
            }
        }
        private NXSMPSensorsQty _NXOSOMSelectedQty = null;
        /// <summary>
        /// Subtracts 4 per unit while occupancy sensors are chosen. For example, two NXOSOM and one
        /// NXOSLO with one controller read 30 − 8 − 4 = 18.
        /// </summary>
        public NXSMPSensorsQty NXOSOMSelectedQty
        {
            get
            {
                return _NXOSOMSelectedQty;
            }
            set
            {
                if (value != null)
                {
                    _NXOSOMSelectedQty = value;
                    HIntNXOSOMQty = _NXOSOMSelectedQty.Qty;
                    SetPropertyChanged("NXOSOMSelectedQty");
                    GetPBUForController();
                }
            }
        }
        public ObservableCollection<NXSMPSensorsQty> NXOSOMSensorsQtyList()
        {
            ObservableCollection<NXSMPSensorsQty> _HIntNXOSOMSensorQty = new ObservableCollection<NXSMPSensorsQty>();
            for (int i = 0; i < NXOSOMQtyList.Count; i++)
            {
                _HIntNXOSOMSensorQty.Add(new NXSMPSensorsQty() { Id = 1, Qty = NXOSOMQtyList[i] });
            }
            NXOSOMQtySelection = _HIntNXOSOMSensorQty;
            return NXOSOMQtySelection;
        }
        #endregion

        #region"NXOSLO Qty collections"
        public int HIntNXOSLOQty
        {
            get
            {
                return InputDet.NXOSLOQty;
            }
            set
            {
                InputDet.NXOSLOQty = value;
                SetPropertyChanged("HIntNXOSLOQty");

            }
        }

        private ObservableCollection<NXSMPSensorsQty> _NXOSLOQtySelection = null;
        public ObservableCollection<NXSMPSensorsQty> NXOSLOQtySelection
        {
            get
            {
                return _NXOSLOQtySelection;
            }

            set
            {
                if (value != null)
                {
                    _NXOSLOQtySelection = value;
                    SetPropertyChanged("NXOSLOQtySelection");

                }
            }
        }
        private NXSMPSensorsQty _NXOSLOSelectedQty = null;
        public NXSMPSensorsQty NXOSLOSelectedQty
        {
            get
            {
                return _NXOSLOSelectedQty;
            }
            set
            {
                if (value != null)
                {
                    _NXOSLOSelectedQty = value;
                    HIntNXOSLOQty = _NXOSLOSelectedQty.Qty;
                    SetPropertyChanged("NXOSLOSelectedQty");
                    GetPBUForController();
                }
            }
        }
        public ObservableCollection<NXSMPSensorsQty> NXOSLOSensorsQtyList()
        {
            ObservableCollection<NXSMPSensorsQty> _HIntNXOSLOSensorQty = new ObservableCollection<NXSMPSensorsQty>();
            for (int i = 0; i < NXOSLOQtyList.Count; i++)
            {
                _HIntNXOSLOSensorQty.Add(new NXSMPSensorsQty() { Id = 1, Qty = NXOSLOQtyList[i] });
            }
            NXOSLOQtySelection = _HIntNXOSLOSensorQty;
            return NXOSLOQtySelection;
        }
        #endregion

        #region"NXWallStation Series collections"
        public string HStrNXWallStationSeries
        {
            get
            {
                return InputDet.NXWallStationSeries;
            }
            set
            {
                InputDet.NXWallStationSeries = value;
                LabelDescText = "";
                if (InputDet.NXWallStationSeries != _OptNone)
                {

                    LabelDescText = InputDet.NXWallStationSeries;
                    SetPropertyChanged("LabelDescText");

                }
                SetPropertyChanged("HStrNXWallStationSeries");
            }
        }
        private ObservableCollection<NXSwitchSeries> _NXSwitchSeriesColl = null;
        public ObservableCollection<NXSwitchSeries> NXSwitchSeriesColl
        {
            get
            {
                return _NXSwitchSeriesColl;
            }
            set
            {
                if (value != null)
                {
                    _NXSwitchSeriesColl = value;
                    SetPropertyChanged("NXSwitchSeriesColl");

                }
            }
        }
        private NXSwitchSeries _NXSwitchSeriesSel = null;
        /// <summary>
        /// Choosing a switch series rebuilds the type list for that series and selects its first
        /// type with quantity 1. The type is set before the quantity and both setters recompute the
        /// budget, so the final figure reflects both. Any other series turns off the type selector,
        /// changes the picture and recomputes the budget, which then leaves out the type and
        /// quantity still kept in InputDet.
        /// </summary>
        public NXSwitchSeries NXSwitchSeriesSel
        {
            get
            {
                return _NXSwitchSeriesSel;
            }
            set
            {
                if (value != null)
                {
                    _NXSwitchSeriesSel = value;
                    HStrNXWallStationSeries = _NXSwitchSeriesSel.SwitchType;
                    // These literal texts must match the SwitchSeriesList entries exactly. Any
                    // other text, including NONE, falls to the last branch.
                    if (HStrNXWallStationSeries == "SPECIALITY SWITCHES")
                    {
                        SetImageOptions("SPECIALITY SWITCHES");
                        ObservableCollection<NXSwitchSeries> _NXSwitchTypeSelection = new ObservableCollection<NXSwitchSeries>();
                         for(int i=0;i<SpecSwitchesList.Count;i++)
                        {
                            _NXSwitchTypeSelection.Add(new NXSwitchSeries() { Id = 1, SwitchType = SpecSwitchesList[i] });
                        }
                        NXSwitchTypeColl = _NXSwitchTypeSelection;
                        for(int i=0;i<=NXSwitchTypeColl.Count-1;i++)
                        {
                            if(NXSwitchTypeColl[i].SwitchType == SpecSwitchesList[0])
                            {
                                NXSwitchTypeSel = NXSwitchTypeColl[i];
                                break;
                            }
                        }
                        // The quantity list is shared by both series and is not rebuilt here, so
                        // the item with quantity 1 from SwitchesQtyList is still there to be
                        // found.
                        for (int i = 0; i <= NXSwitchQtyCollList.Count - 1; i++)
                        {
                            if (NXSwitchQtyCollList[i].Qty == SwitchesQtyList[0])
                            {
                                NXSwitchSelectedQty = NXSwitchQtyCollList[i];
                                break;
                            }
                        }
                        SetPropertyChanged("NXSwitchTypeColl");
                        boolSwitchOpt = true;
                    }
                    else if (HStrNXWallStationSeries == "SMART SWITCHES")
                    {
                        SetImageOptions("SMART SWITCHES");
                        ObservableCollection<NXSwitchSeries> _NXSwitchTypeSelection = new ObservableCollection<NXSwitchSeries>();
                        for (int i = 0; i < SmartSwtichesList.Count; i++)
                        {
                            _NXSwitchTypeSelection.Add(new NXSwitchSeries() { Id = 1, SwitchType = SmartSwtichesList[i] });
                        }
                        NXSwitchTypeColl = _NXSwitchTypeSelection;
                        for (int i = 0; i <= NXSwitchTypeColl.Count - 1; i++)
                        {
                            if (NXSwitchTypeColl[i].SwitchType == SmartSwtichesList[0])
                            {
                                NXSwitchTypeSel = NXSwitchTypeColl[i];
                                break;
                            }
                        }
                        for (int i = 0; i <= NXSwitchQtyCollList.Count - 1; i++)
                        {
                            if (NXSwitchQtyCollList[i].Qty == SwitchesQtyList[0])
                            {
                                NXSwitchSelectedQty = NXSwitchQtyCollList[i];
                                break;
                            }
                        }
                        SetPropertyChanged("NXSwitchTypeColl");
                        boolSwitchOpt = true;
                    }
                    else
                    {
                        boolSwitchOpt = false;
                        GetPBUForController();
                        SetImageOptions(_OptNone);
                    }
                    SetPropertyChanged("NXSwitchSeriesSel");
                }
            }
        }
        /// <summary>
        /// Series items all use Id 1. SetDefaultValues finds the NONE entry by SwitchType.
        /// </summary>
        public ObservableCollection<NXSwitchSeries> NXSwitchSeriesList()
        {
            ObservableCollection<NXSwitchSeries> _SeriesSwitches = new ObservableCollection<NXSwitchSeries>();
            for (int i = 0; i < SwitchSeriesList.Count; i++)
            {
                _SeriesSwitches.Add(new NXSwitchSeries() { Id = 1, SwitchType = SwitchSeriesList[i] });
            }
            NXSwitchSeriesColl = _SeriesSwitches;
            return NXSwitchSeriesColl;
        }
        #endregion

        #region"NXWallStation Type Collections"
        public string HStrNXWallStationType
        {
            get
            {
                return InputDet.NXWallStationType;
            }
            set
            {
                InputDet.NXWallStationType = value;
                LabelDescText = "";
                if (InputDet.NXWallStationType != _OptNone)
                {

                    LabelDescText = InputDet.NXWallStationType;
                    SetPropertyChanged("LabelDescText");

                }
                SetPropertyChanged("HStrNXWallStationType");
            }
        }
        private ObservableCollection<NXSwitchSeries> _NXSwitchTypeColl = null;
        public ObservableCollection<NXSwitchSeries> NXSwitchTypeColl
        {
            get
            {
                return _NXSwitchTypeColl;
            }
            set
            {
                if (value != null)
                {
                    _NXSwitchTypeColl = value;
                    SetPropertyChanged("NXSwitchTypeColl");

                }
            }
        }
        private NXSwitchSeries _NXSwitchTypeSel = null;
        /// <summary>
        /// Recomputes the budget with the new type before the picture loads. Picking NXSW-TH3
        /// raises the per-unit charge from 1 to 15, so with one controller two stations go from 30
        /// − 2 = 28 to 30 − 30 = 0.
        /// </summary>
        public NXSwitchSeries NXSwitchTypeSel
        {
            get
            {
                return _NXSwitchTypeSel;
            }
            set
            {
                if (value != null)
                {
                    _NXSwitchTypeSel = value;
                    if (_NXSwitchTypeSel != null)
                    {
                        HStrNXWallStationType = _NXSwitchTypeSel.SwitchType;
                        GetPBUForController();
                        SetImageOptions(_NXSwitchTypeSel.SwitchType);
                    }
                    SetPropertyChanged("NXSwitchTypeSel");
                }
            }
        }
        /// <summary>
        /// Fills the initial type list with the smart switches. NXSwitchSeriesSel replaces it with
        /// the list for the chosen series.
        /// </summary>
        public ObservableCollection<NXSwitchSeries> NXSwitchTypeList()
        {
            ObservableCollection<NXSwitchSeries> _SwitchesType = new ObservableCollection<NXSwitchSeries>();
            for (int i = 0; i < SmartSwtichesList.Count; i++)
            {
                _SwitchesType.Add(new NXSwitchSeries() { Id = 1, SwitchType = SmartSwtichesList[i] });
            }
            NXSwitchTypeColl = _SwitchesType;
            return NXSwitchTypeColl;
        }
        #endregion

        #region"NXWallStation Qty collections"
        public int HIntNXWallStationQty
        {
            get
            {
                return InputDet.NXWallStationQty;
            }
            set
            {
                InputDet.NXWallStationQty = value;
                SetPropertyChanged("HIntNXWallStationQty");
            }
        }

        private ObservableCollection<NXSwitchQty> _NXSwitchQtyCollList = null;
        public ObservableCollection<NXSwitchQty> NXSwitchQtyCollList
        {
            get
            {
                return _NXSwitchQtyCollList;
            }
            set
            {
                if (value != null)
                {
                    _NXSwitchQtyCollList = value;
                    SetPropertyChanged("NXSwitchQtyCollList");

                }
            }
        }
        private NXSwitchQty _NXSwitchSelectedQty = null;
        /// <summary>
        /// Recomputes after storing the quantity. The charge counts only while a series other than
        /// NONE is chosen.
        /// </summary>
        public NXSwitchQty NXSwitchSelectedQty
        {
            get
            {
                return _NXSwitchSelectedQty;
            }
            set
            {
                if (value != null)
                {
                    _NXSwitchSelectedQty = value;
                    HIntNXWallStationQty = _NXSwitchSelectedQty.Qty;
                    SetPropertyChanged("NXSwitchSelectedQty");
                    GetPBUForController();
                }
            }
        }
        /// <summary>
        /// Quantities 1 to 4, each with Id 1. A series choice looks up quantity 1 here by Qty.
        /// </summary>
        public ObservableCollection<NXSwitchQty> NXSwitchQtyCollectionsList()
        {
            ObservableCollection<NXSwitchQty> _HIntNXSwitchQty = new ObservableCollection<NXSwitchQty>();
            for (int i = 0; i < SwitchesQtyList.Count; i++)
            {
                _HIntNXSwitchQty.Add(new NXSwitchQty() { Id = 1, Qty = SwitchesQtyList[i] });
            }
            NXSwitchQtyCollList = _HIntNXSwitchQty;
            return NXSwitchQtyCollList;
        }


        #endregion

        #region"Output Location"
        private String _OutputLocation;
        /// <summary>
        /// Folder passed to DrawingCreation. The constructor sets it to the Downloads path, and
        /// only a confirmed folder dialog replaces it.
        /// </summary>
        public String OutputLocation
        {
            get { return _OutputLocation; }
            set
            {
                _OutputLocation = value;
                SetPropertyChanged("OutputLocation");
            }
        }


        #endregion

        #region "NXBTC Yes Option"
        private bool _BoolNXBTCYesOpt;
        public bool BoolNXBTCYesOpt
        {
            get { return _BoolNXBTCYesOpt; }
            set { _BoolNXBTCYesOpt = value;
                SetPropertyChanged("BoolNXBTCYesOpt");
            }
        }
        #endregion

        #region"Close of the Window"
        private DelegateCommand close;
        public ICommand Close
        {
            get
            {
                if (close == null) close = new DelegateCommand(closeAndRelease);
                return close;
            }
        }
       
        /// <summary>
        /// Environment.Exit ends the whole process at once with exit code 0.
        /// </summary>
        public void closeAndRelease()
        {
            Environment.Exit(0);
        }
        #endregion

        // Help text downloading
        private DelegateCommand downloadHelpFile;
        public ICommand DownloadHelpFile
        {
            get
            {
                if (downloadHelpFile == null) downloadHelpFile = new DelegateCommand(Download_HelpFile);
                return downloadHelpFile;
            }
        }

        /// <summary>
        /// Opens the user-guide PDF in the Help folder beside the executable by passing its path to
        /// Process.Start.
        /// </summary>
        public void Download_HelpFile()
        {
            Process.Start(strHelpFolderLoc + "\\Wiring Layout Generator User Guide.pdf");
            return;
        }

        #region"Reset Button command"
        private DelegateCommand reset;
        /// <summary>
        /// Reuses SetDefaultValues unchanged. Unlike the constructor, it does not show the
        /// controller-1 picture again afterwards.
        /// </summary>
        public ICommand Reset
        {
            get
            {
                if (reset == null) reset = new DelegateCommand(SetDefaultValues);
                return reset;
            }
        }

        #endregion

        #region "User Folder Location for Saving the generated files"


        private DelegateCommand _BrowseFolder;
        public ICommand BrowseFolder
        {
            get
            {
                if (_BrowseFolder == null) _BrowseFolder = new DelegateCommand(SaveFileFolderDialog);
                return _BrowseFolder;
            }
        }




        /// <summary>
        /// Uses the Windows Forms folder dialog. Only an OK result replaces OutputLocation, so
        /// cancelling keeps the previous folder.
        /// </summary>
        public void SaveFileFolderDialog()
        {
            System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog();
            System.Windows.Forms.DialogResult result = dialog.ShowDialog();
            if(result==System.Windows.Forms.DialogResult.OK)
            {
                OutputLocation = dialog.SelectedPath;
            }
        }
        #endregion
        #region"PDU LOAD Details"
        private string _PDULoadDet;
        public string PDULoadDet
        {
            get { return _PDULoadDet; }
            set
            {
                _PDULoadDet = value;
                SetPropertyChanged("PDULoadDet");
            }
        }
        #endregion
        #region"For updating the images related to Controllers, EMS Qty & Type, ,NX Smart switche & sensors"
        private ImageSource _ImageSource;
        public ImageSource ImageSource
        {
            get { return _ImageSource; }
            set
            {
                _ImageSource = value;
                SetPropertyChanged("ImageSource");
            }
        }

        /// <summary>
        /// Lists the Images folder on every call and takes the first file whose name without
        /// extension equals ImageDesc exactly, compared case-sensitively. A file named NXSW-TH3
        /// with any extension matches NXSW-TH3. If nothing matches, ImageSource is left as it was,
        /// so the previous picture stays. Directory.GetFiles throws if the folder does not exist.
        /// </summary>
        public void SetImageOptions(string ImageDesc)
        {
            
            var ImageFileNames = Directory.GetFiles(strImageFolderLoc);
            bool boolImageExists = false;
            String strImageFile = "";
            for (int i=0;i<= ImageFileNames.GetUpperBound(0);i++)
            {
                if(Path.GetFileNameWithoutExtension ( ImageFileNames[i])==ImageDesc)
                {
                    strImageFile = ImageFileNames[i];
                    boolImageExists = true;
                    break;
                }
            }
            if(boolImageExists)
            {
                BitmapImage Image = new BitmapImage();
                Image.BeginInit();
                Image.UriSource = new Uri(strImageFile);
                // OnLoad reads the whole file during EndInit, so the image file is not held open
                // after this method returns.
                Image.CacheOption = BitmapCacheOption.OnLoad;
                Image.EndInit();
                ImageSource Images = Image;
                ImageSource = Images;

            }

        }
        #endregion


        #region"Get PBU For Controller"
        //PDU CALCULATION

        //Nxrcfx-2rd===30
        //BT==-1
        //NXHNB2===0
        //NXRM-H === -15
        public void GetPBUForController()
        {
            //{-------Check and Update PBU Load------------
            intPBUController = 0;
            // Builds the figure from the current choices: 30 for each room-controller slot holding
            // either model, minus the per-unit charges below. The result is not bounded below; one
            // controller with three NXSW-TH3 stations reads 30 − 45 = −15. Worked case: two
            // controllers, NXRM-H and one NXSMP sensor give 60 − 15 − 3 = 42.
            if (HStrRoomController1 == _Controller1Text || HStrRoomController1 == _Controller2Text)
                { intPBUController = 30; }
            if (HStrRoomController2 == _Controller1Text || HStrRoomController2 == _Controller2Text)
                { intPBUController += 30; }
            // Bluetooth YES and NXRM-H cannot both be charged after a bridge choice, because
            // choosing NXRM-H forces Bluetooth to NO.
            if (HStrBlueThoothController == _YesOpt)
                { intPBUController -= intPDUNXBTC; }
            if (HStrBridgeRadioController == _RadioBridgeModule2)
                { intPBUController -= intPDUNXRM; }
            // Only the quantities of the chosen sensor type are charged. Those of the other type
            // stay in InputDet but are ignored here.
            if (HStrSensorType == _TxtNXSMP)
            {
                 intPBUController -= (HIntNXSMPSensorQty * intPDUNXSMPSensor);
            }
            else if (HStrSensorType == _TxtOccupancySensor)
            {
                if (HIntNXOSOMQty!=0)
                { intPBUController -= (HIntNXOSOMQty * IntPDUOccPancySensor); }
                if (HIntNXOSLOQty != 0)
                { intPBUController -= (HIntNXOSLOQty * IntPDUOccPancySensor); }
            }
            // Wall stations are charged only while a series is chosen, as Generate_Drawings passes
            // them only then. The NXSW-TH3 text must match its entry in SpecSwitchesList exactly
            // to get the higher charge.
            if (HStrNXWallStationSeries != _OptNone && HIntNXWallStationQty!=0)
            {
                if (HStrNXWallStationType == "NXSW-TH3")
                    { intPBUController -= (HIntNXWallStationQty * intPDUNXTH3); }
                else
                    { intPBUController -= (HIntNXWallStationQty * intPDUNXSwitches); }
            }
             // intPBUController is a double, but whole results print without decimals, so 42
             // appears as "PBU (Total Available Power) = 42".
             PDULoadDet = "PBU (Total Available Power) = " + Convert.ToString(intPBUController);
            SetPropertyChanged("PDULoadDet");
        }
        #endregion

        #region"Generate Drawing & PDF Files"
        private DelegateCommand _GenerateDrawings;
        public ICommand GenerateDrawings
        {
            get
            {
                if (_GenerateDrawings == null) _GenerateDrawings = new DelegateCommand(Generate_Drawings);
                return _GenerateDrawings;
            }
        }
        private bool _boolProgressActive;
        private Visibility _boolProgressVisible;

        /// <summary>
        /// Disables the main window, starts the loader, builds the drawings on a worker thread,
        /// then re-enables the window and reports completion or the failure. Values reach DrawingCreation as text,
        /// and quantities go as single-entry string lists. Only the chosen sensor type's lists are
        /// filled and the others stay empty; with no sensor, the NXSMP list carries "0". SensorType
        /// is filled only for NXSMP, where it holds the chosen NXSMP model.
        /// </summary>
        public async void Generate_Drawings()
        {
            // The loader starts before the window is disabled and stops after it is re-enabled;
            // both calls go through the application dispatcher.
            CustomControl.loader.UIHelper.StartLoader(Application.Current.Dispatcher);
            EnableMainWindow = false;
            // The choices are read inside the task, and the window is disabled so they cannot
            // change while it runs. A failure is caught so that the window comes back and the
            // message tells of it in place of the completion message.
            string strMessage = "Drawing & PDF Creation Completed";
            Task drawingTask = Task.Run(() =>
            {
                bool BlueTootheControl = false;
                if(HStrBlueThoothController ==_YesOpt)
                {
                    BlueTootheControl = true;
                }
                bool ZoneIdentificationyOption = false;
                bool OccupancySensorOption = false;
                string SensorType = "";
                List<string> NXSMPStSensorIdentiferQty = new List<string>();
                List<string> NXDSsensorQty = new List<string>();
                List<string> NXOSOMsensorQty = new List<string>();
                List<string> NXOSLOsensorQty = new List<string>();
                // Worked case: occupancy sensors with NXDS 1, NXOSOM 2 and NXOSLO 0 send ["1"],
                // ["2"] and ["0"], with an empty NXSMP list and an empty SensorType.
                if (HStrSensorType == _TxtNXSMP)
                {
                    ZoneIdentificationyOption = true;
                    SensorType = HStrNXSMPSensorType;
                    NXSMPStSensorIdentiferQty.Add(Convert.ToString(HIntNXSMPSensorQty));
                }
                else if (HStrSensorType==_TxtOccupancySensor)
                {
                    OccupancySensorOption = true;
                    NXDSsensorQty.Add(Convert.ToString(HIntNXDSQty));
                    NXOSOMsensorQty.Add(Convert.ToString(HIntNXOSOMQty));
                    NXOSLOsensorQty.Add(Convert.ToString(HIntNXOSLOQty));
                }
                else
                {
                    NXSMPStSensorIdentiferQty.Add("0");
                }
                string WallStationType = OptNone;
                List<string> WallStationQty = new List<string>();
                // With no series, the type NONE and quantity ["0"] are sent, and the series text
                // NONE is passed as it is. Otherwise the stored type and quantity are sent, for
                // example NXSW-TH3 and ["2"].
                if (HStrNXWallStationSeries != OptNone)
                {
                    WallStationType = HStrNXWallStationType;
                    WallStationQty.Add(Convert.ToString(HIntNXWallStationQty));
                }
                else
                {
                    WallStationQty.Add("0");
                }
                DrawingCreation _generateDrawings = new DrawingCreation(HStrRoomController1
                                                                      , HStrRoomController2
                                                                      , HStrEmergencyController
                                                                      , HStrBridgeRadioController
                                                                      , BlueTootheControl
                                                                      , ZoneIdentificationyOption
                                                                      , OccupancySensorOption
                                                                      , SensorType
                                                                      , NXSMPStSensorIdentiferQty
                                                                      , NXDSsensorQty
                                                                      , NXOSOMsensorQty
                                                                      , NXOSLOsensorQty
                                                                      , HStrNXWallStationSeries
                                                                      , WallStationType
                                                                      , WallStationQty
                                                                      , OutputLocation
                                                                      );
                // Any exception from building or writing the diagram faults the task and is caught
                // around the await below.
                _generateDrawings.Create_Wiring_Diagram();

            });
            try
            {
                // The await resumes on the UI thread, because an async method started there
                // captures the WPF dispatcher context. The window flag and the message box are
                // therefore touched from that thread.
                await drawingTask;
            }
            catch (Exception ex)
            {
                strMessage = "Drawing & PDF Creation Failed: " + ex.Message;
            }
            EnableMainWindow = true;
            CustomControl.loader.UIHelper.StopLoader(Application.Current.Dispatcher);
            // The box blocks until it is dismissed. The window has already been re-enabled and the
            // loader stopped by then.
            MessageBox.Show(strMessage, "Drawing Creation", MessageBoxButton.OK);


        }

        public bool boolProgressActive
        {
            get { return _boolProgressActive; }
            set
            {
                _boolProgressActive = value;
                SetPropertyChanged("boolProgressActive");
            }
        }
        public Visibility boolProgressVisible
        {
            get { return _boolProgressVisible; }
            set
            {
                _boolProgressVisible = value;
                SetPropertyChanged("boolProgressVisible");
            }
        }
        private bool _EnableMainWindow;
        /// <summary>
        /// False only while Generate_Drawings runs. SetDefaultValues and the end of
        /// Generate_Drawings set it back to true.
        /// </summary>
        public bool EnableMainWindow
        {
            get
            {
                return _EnableMainWindow;
            }
            set
            {
                _EnableMainWindow = value;
                SetPropertyChanged("EnableMainWindow");
            }
        }
        #endregion
    }
}
