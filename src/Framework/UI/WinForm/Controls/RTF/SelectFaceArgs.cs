using System;

namespace Framework.UI.WinForm.Controls.RTF
{
    /// <summary>
    /// 选择表情事件参数
    /// </summary>
    public class SelectFaceArgs : EventArgs
    {
    }
}
