namespace ACCBase
{
    /// <summary>
    /// 窗体启动状态
    /// </summary>
    public enum FormControlMode
    {
        /// <summary>
        /// Open is 0, so an unassigned field of this type reads as Open.
        /// </summary>
        Open,
        Close
    }
}
