using System;
using System.Threading.Tasks;
using Volo.Abp.Domain.Services;
using Volo.Abp;
using Volo.Abp.Domain.Repositories;

namespace QuaviNia.XTime.Store.Store.Manager
{
    /// <summary>
    /// Only builds or changes entities in memory. No method uses a repository, so callers must
    /// insert new entities and let the unit of work save changes to loaded ones.
    /// </summary>
    public class BfMerchantRegisterManager : DomainService
    {

        /// <summary>
        /// 创建商户终端注册
        /// 需外层自行保存
        /// </summary>
        /// <param name="id">主键</param>
        /// <param name="orgNo">机构号</param>
        /// <param name="merchantNo">商户号</param>
        /// <param name="terminalNo">终端号</param>
        /// <param name="loginNo">登录账户</param>
        /// <param name="email">邮箱地址</param>
        /// <param name="mobile">手机号码</param>
        /// <param name="merchantName">商户名称</param>
        /// <param name="contractNo">合同号</param>
        /// <param name="corporateName">法人</param>
        /// <param name="corporateIdCard">法人证件</param>
        /// <param name="regNo">报备编号</param>
        /// <param name="applyNo">申请编号</param>
        /// <param name="isOpenAccount">是否开户</param>
        /// <param name="isUpload">是否上传</param>
        /// <param name="payResult">支付结果</param>
        /// <param name="authResult">认证结果</param>
        /// <returns>商户终端注册实体</returns>
        public Task<BfMerchantRegister> CreateNoSaveAsync(Guid id, string orgNo, string merchantNo, string terminalNo, string loginNo, string email, string mobile, string merchantName, string contractNo, string corporateName, string corporateIdCard, string regNo, string applyNo,bool isOpenAccount,bool isUpload,bool payResult,bool authResult)
        {

            // The id comes from the caller, not GuidGenerator, so callers choose the key. The
            // result is an already completed task with no asynchronous work.
            return Task.FromResult(new BfMerchantRegister(id,orgNo,merchantNo,terminalNo,loginNo,email,mobile,merchantName,contractNo,corporateName,corporateIdCard,regNo,applyNo,isOpenAccount,isUpload,payResult, authResult));
        }



        /// <summary>
        ///更新开户状态
        /// </summary>
        /// <param name="bfMerchantRegister">商户终端注册实体</param>
        /// <param name="isOpenAccount">是否开户</param>
        /// <returns>商户终端注册实体</returns>
        public async Task<BfMerchantRegister> UpdateIsOpenAccountAsync(BfMerchantRegister bfMerchantRegister, bool isOpenAccount)
        {

            // A null entity throws here. The new flag reaches the database only if the entity is
            // tracked or saved by the caller.
            bfMerchantRegister.IsOpenAccount = isOpenAccount;


            // Awaits an already completed task, so the method finishes synchronously.
            return await Task.FromResult(bfMerchantRegister).ConfigureAwait(false);
        }

        /// <summary>
        /// 更新上传状态
        /// </summary>
        /// <param name="bfMerchantRegister">商户终端注册实体</param>
        /// <param name="isUpload">是否上传</param>
        /// <returns>商户终端注册实体</returns>
        public async Task<BfMerchantRegister> UpdateIsUploadAsync(BfMerchantRegister bfMerchantRegister, bool isUpload)
        {
            // Same rules as the open-account update: no null check and no save.
            bfMerchantRegister.IsUpload = isUpload;
            
            return await Task.FromResult(bfMerchantRegister).ConfigureAwait(false);
        }
        /// <summary>
        /// 更新支付状态
        /// </summary>
        /// <param name="bfMerchantRegister">商户终端注册实体</param>
        /// <param name="payResult">支付状态</param>
        /// <returns>商户终端注册实体</returns>
        public async Task<BfMerchantRegister> UpdatePayResultAsync(BfMerchantRegister bfMerchantRegister, bool payResult)
        {
            // Same rules as the open-account update: no null check and no save.
            bfMerchantRegister.PayResult = payResult;
            
            return await Task.FromResult(bfMerchantRegister).ConfigureAwait(false);
        }
  
      
        /// <summary>
        /// 更新申请编号
        /// </summary>
        /// <param name="bfMerchantRegister">商户终端注册实体</param>
        /// <param name="applyNo">申请编号</param>
        /// <returns>商户终端注册实体</returns>
        public async Task<BfMerchantRegister> UpdateApplyNoAsync(BfMerchantRegister bfMerchantRegister, string applyNo)
        {
            // ApplyNo is replaced unchecked, and a value over 50 characters fails only on save.
            bfMerchantRegister.ApplyNo = applyNo;
            return await Task.FromResult(bfMerchantRegister).ConfigureAwait(false);
        }
        /// <summary>
        /// 更新认证结果
        /// </summary>
        /// <param name="bfMerchantRegister">商户终端注册实体</param>
        /// <param name="contractNo">合同号</param>
        /// <param name="authResult">认证结果</param>
        /// <returns>商户终端注册实体</returns>
        public async Task<BfMerchantRegister> UpdateAuthResultAsync(BfMerchantRegister bfMerchantRegister, string contractNo, bool authResult)
        {
            // The contract number is always overwritten together with the auth result, even when
            // the caller passes null.
            bfMerchantRegister.ContractNo = contractNo;
            bfMerchantRegister.AuthResult = authResult;
            return await Task.FromResult(bfMerchantRegister).ConfigureAwait(false);
        }

        /// <summary>
        /// 更新手机号码
        /// </summary>
        /// <param name="bfMerchantRegister">商户终端注册实体</param>
        /// <param name="mobile">手机号码</param>
        /// <returns>商户终端注册实体</returns>
        public async Task<BfMerchantRegister> UpdateMobileAsync(BfMerchantRegister bfMerchantRegister, string mobile)
        {
            // Mobile is replaced unchecked, and a value over 100 characters fails only on save.
            bfMerchantRegister.Mobile = mobile;
            return await Task.FromResult(bfMerchantRegister).ConfigureAwait(false); 
        }

    }
}
