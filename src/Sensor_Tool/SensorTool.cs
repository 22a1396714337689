using System;
using System.Windows.Forms;
using GoTool_2;

namespace Sensor_Tool
{
    /// <summary>
    /// Runs the printer's sensor check (~S,SENSOR) through the main window's connection and shows
    /// what the printer reports.
    /// </summary>
    public partial class SensorTool : Form
    {
        private ConfigPage configPage;

        public SensorTool(ConfigPage c)
        {
            InitializeComponent();

            configPage = c;
        }

        private void Btn_Sensor_Click(object sender, EventArgs e)
        {
            Btn_Sensor.Enabled = false;
            string result = configPage.sendCmdAndGetResult("~S,SENSOR", 5, true).Trim();
            // An empty reply (no printer, or nothing in time) is reported like a failed auto
            // sensing.
            Tb_Sensor.AppendText("~S,SENSOR\r\n" + (result.Length != 0 ? result : "No Data Return") + "\r\n");
            Btn_Sensor.Enabled = true;
        }
    }
}
