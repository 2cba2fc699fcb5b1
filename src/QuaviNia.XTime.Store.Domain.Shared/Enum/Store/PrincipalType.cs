namespace QuaviNia.XTime.Store.Enum.Store
{
    /// <summary>
    /// 运营主体类型
    /// </summary>
    public enum PrincipalType
    {
        /// <summary>个人</summary>
        Personal = 1,
        /// <summary>企业</summary>
        Enterprise = 2
    }
}
