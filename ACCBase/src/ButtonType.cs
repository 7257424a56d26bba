namespace ACCBase
{
    /// <summary>
    /// 按钮类型
    /// </summary>
    public enum ButtonType : short
    {
        /// <summary>
        /// 查询
        /// </summary>
        Search,
        /// <summary>
        /// 刷新
        /// </summary>
        Refresh,
        /// <summary>
        /// 移到第一条
        /// </summary>
        MoveFirst,
        /// <summary>
        /// 上一条
        /// </summary>
        MovePrior,
        /// <summary>
        /// 下一条
        /// </summary>
        MoveNext,
        /// <summary>
        /// 移到最后一条
        /// </summary>
        MoveLast,
        /// <summary>
        /// 新增
        /// </summary>
        DataAdd,
        /// <summary>
        /// 修改
        /// </summary>
        DataEdit,
        /// <summary>
        /// 删除
        /// </summary>
        DataDelete,
        /// <summary>
        /// 作废
        /// </summary>
        DataVoid,
        /// <summary>
        /// 取消
        /// </summary>
        DataCancel,
        /// <summary>
        /// 保存数据
        /// </summary>
        DataUpdate,
        /// <summary>
        /// 打印报表
        /// </summary>
        PrintReport,
        /// <summary>
        /// 退出事件
        /// </summary>
        Exit
    }
}
