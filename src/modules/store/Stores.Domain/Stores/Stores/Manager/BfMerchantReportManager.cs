using System.Threading.Tasks;
using Volo.Abp.Domain.Services;
using Volo.Abp;
using Volo.Abp.Domain.Repositories;

namespace QuaviNia.XTime.Store.Store.Manager
{
    /// <summary>
    /// Like the register manager, it never saves. Callers must persist what it returns.
    /// </summary>
    public class BfMerchantReportManager : DomainService
    {

        /// <summary>
        /// 创建商户终端报备
        /// 需外层自行保存
        /// </summary>
        /// <param name="orgNo">机构号</param>
        /// <param name="merchantNo">商户号</param>
        /// <param name="terminalNo">终端号</param>
        /// <param name="loginNo">登录账户</param>
        /// <param name="simId">SIMID</param>
        /// <param name="uniqueId">设备唯一Id</param>
        /// <param name="authType">认证类型</param>
        /// <param name="authContent">认证内容</param>
        /// <returns>商户终端报备实体</returns>
        public Task<BfMerchantReport> CreateNoSaveAsync(string orgNo, string merchantNo, string terminalNo, string loginNo, string simId, string uniqueId, string authType, string authContent)
        {

            // Unlike the register manager, the id is generated here with ABP's GuidGenerator, so
            // callers cannot choose the key.
            return Task.FromResult(new BfMerchantReport(GuidGenerator.Create(), orgNo, merchantNo, terminalNo, loginNo, simId, uniqueId, authType, authContent));
        }
        /// <summary>
        /// 更新认证信息
        /// </summary>
        /// <param name="bfMerchantReport">商户终端报备实体</param>
        /// <param name="authType">认证类型</param>
        /// <param name="authContent">认证内容</param>
        /// <returns>商户终端报备实体</returns>
        public Task<BfMerchantReport> UpdateAuthBindAsync(BfMerchantReport bfMerchantReport, string authType, string authContent)
        {
            // Only the auth fields change. The merchant, terminal and login fields stay as
            // created.
            bfMerchantReport.AuthType = authType;
            bfMerchantReport.AuthContent = authContent;
            return Task.FromResult(bfMerchantReport);
        }


    }
}
