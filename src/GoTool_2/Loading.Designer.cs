namespace GoTool_2
{
    partial class Loading
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
