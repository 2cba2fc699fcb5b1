namespace QuaviNia.XTime.Store.Localization
{
    /// <summary>
    /// 门店本地化资源
    /// </summary>
    public class StoreResource
    {

    }
}
