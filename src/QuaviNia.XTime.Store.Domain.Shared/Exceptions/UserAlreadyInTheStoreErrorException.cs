/*
 * Business error XTime.Store:UserAlreadyInTheStoreError; its message places the given user name
 * before the fixed text.
 */
using Volo.Abp;

namespace QuaviNia.XTime.Store.Exceptions
{
    /// <summary>
    /// 用户已在门店中
    /// </summary>
    public class UserAlreadyInTheStoreErrorException : BusinessException
    {
        public UserAlreadyInTheStoreErrorException(string name) : base("XTime.Store:UserAlreadyInTheStoreError", $"{name}用户已在门店中")
        {
        }
    }
}
