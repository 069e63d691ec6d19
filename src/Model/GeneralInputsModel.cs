namespace AlleLix.Model
{
    /// <summary>
    /// The choices of the general inputs screen. The view model's HStr and HInt properties read
    /// and write these values, and Generate_Drawings passes them on to DrawingCreation.
    /// </summary>
    public class GeneralInputsModel
    {
        #region "Controllers"
        public string RoomController1 { get; set; }
        public string RoomController2 { get; set; }
        public string EmergencyController { get; set; }
        public string BridgeRadioController { get; set; }
        public string BlueThoothController { get; set; }
        #endregion

        #region "Sensors"
        public string SensorType { get; set; }
        public string NXSMPSensorType { get; set; }
        public int NXSMPSensorQty { get; set; }
        public int NXDSQty { get; set; }
        public int NXOSOMQty { get; set; }
        public int NXOSLOQty { get; set; }
        #endregion

        #region "Wall stations"
        public string NXWallStationSeries { get; set; }
        public string NXWallStationType { get; set; }
        public int NXWallStationQty { get; set; }
        #endregion
    }
}
