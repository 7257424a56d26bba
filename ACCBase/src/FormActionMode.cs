namespace ACCBase
{
    /// <summary>
    /// 窗体状态
    /// </summary>
    public enum FormActionMode
    {
        /// <summary>
        /// 无编辑状态
        /// </summary>
        None,
        /// <summary>
        /// 浏览不编辑
        /// </summary>
        Brows,
        /// <summary>
        /// 添加
        /// </summary>
        Adding,
        /// <summary>
        /// 编辑
        /// </summary>
        Editing,
        /// <summary>
        /// 点击Add新增
        /// </summary>
        AddingDetail,
        /// <summary>
        /// 取消
        /// </summary>
        Cancel
    }
}
