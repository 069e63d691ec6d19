namespace AlleLix.Model
{
    /// <summary>
    /// An entry of the controller, module and sensor type lists; Header is the text shown.
    /// </summary>
    public class OptRoomCtrlSelection
    {
        public string Header { get; set; }
    }

    /// <summary>
    /// An entry of the NXSMP sensor type list.
    /// </summary>
    public class NXSMPSensorCollection
    {
        public int Id { get; set; }
        public string SensorType { get; set; }
    }

    /// <summary>
    /// An entry of the NXSMP, NXDS, NXOS-OM and NXOS-LO quantity lists.
    /// </summary>
    public class NXSMPSensorsQty
    {
        public int Id { get; set; }
        public int Qty { get; set; }
    }

    /// <summary>
    /// An entry of the switch series and switch type lists.
    /// </summary>
    public class NXSwitchSeries
    {
        public int Id { get; set; }
        public string SwitchType { get; set; }
    }

    /// <summary>
    /// An entry of the switch quantity list.
    /// </summary>
    public class NXSwitchQty
    {
        public int Id { get; set; }
        public int Qty { get; set; }
    }
}
