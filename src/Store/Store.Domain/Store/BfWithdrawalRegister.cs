/*
 * Records one reserve-fund withdrawal for a store as an audited aggregate root. It holds contract
 * and member numbers, the order and transaction serial numbers, the amounts and a status. Money
 * columns are stored as decimal(18,2) and identifier strings are length-capped. Setters and the
 * constructor are internal, so only code inside this assembly creates or updates a withdrawal.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;
using QuaviNia.XTime.Store.Enum.Store;

namespace QuaviNia.XTime.Store.Store
{
    /// <summary>
    /// 备付金提现
    /// </summary>
    public class BfWithdrawalRegister : AuditedAggregateRoot<Guid>, IMultiTenant
    {

        /// <summary>
        /// Public, unlike the other setters, and not assigned by the constructor, so the creating
        /// code must set it afterwards for tenant-owned withdrawals.
        /// </summary>
        public Guid? TenantId { get; set; }
        /// <summary>
        /// 门店ID
        /// </summary>
        public Guid StoreId { get; internal set; }

        /// <summary>合同号</summary>
        [MaxLength(32)]
        public string? ContractNo { get; internal set; }

        /// <summary>交易金额，交易双方的交易总金额，包括收款账户和受益账户</summary>
        [Column(TypeName = "decimal(18,2)")]
        public decimal DealAmount { get; internal set; }

        /// <summary>
        /// 恒丰会员号
        /// </summary>
        [MaxLength(32)]
        public string? FeeMemberId { get; internal set; }

        /// <summary>
        /// 交易流水号，由各应用程序自行定义，包含交易类型的含义在其中。如
        /// DRA|171631247080605。其中：
        /// •	收款方系统标识：3 位英文字母
        /// •	交易类型：2 位英文字母，如 RA 表示结算到银行卡
        /// •	交易唯一标记：15 位数字，其结构按照类型标识 + yyMMddHHmmss +
        /// （流水序号/交易用的子订单号）
        /// 【重要说明：】
        /// 1)
        /// 当本字段不为空时，后续所述之付款方/收款方/受益人属性之会员号、交易币种、交易金额，即使不为空也被忽略。各参与方属性均按交易流水中所定义的规则来解析，如果不按规则接入，可能导致交易失败；
        /// 2)
        /// 交易一旦返回成功，不能使用相同的流水号发起另一笔交易，否则视为重复交易，重复交易将被视为交易失败。同样的，使用流水号查询交易时，如果查询到该交易流水号对应的多笔交易，视为该交易流水号已发生冲正，需等待多笔交易中其中之一发生冲正；
        /// 3)
        /// 特定交易类型的交易失败，可能会引起对应账户的冻结（比如交易类型RA
        /// 类的交易失败），必要时需要发起类型为RU/RW/RT
        /// 的解冻交易，具体要看相对应的交易类型中的描述；
        /// 4)
        /// 用户在进行恒丰小额分账户进行交易时，用户在进行线下的业务活动前，必须先发起类型为RU/RW/RT的解冻交易，以解冻该笔收款方账号下的交易流水对应的冻结款项；
        /// </summary>
        [MaxLength(50)]
        public string? TransSerialNo { get; internal set; }

        /// <summary>系统生成的主单号，如：17161624229670766</summary>
        [MaxLength(32)]
        public string OrderId { get; internal set; }

        /// <summary>收款账户交易金额</summary>
        [Column(TypeName = "decimal(18,2)")]
        public decimal TransMoney { get; internal set; }

        /// <summary>收款账户交易手续费</summary>
        [Column(TypeName = "decimal(18,2)")]
        public decimal TransFee { get; internal set; }

        /// <summary>交易金额总和（包括交易金额和交易手续费）</summary>
        [Column(TypeName = "decimal(18,2)")]
        public decimal TransferTotalAmount { get; internal set; }

        /// <summary>交易流水号（系统交易流水，4-50位字母和数字）</summary>
        [MaxLength(50)]
        public string? TransNo { get; internal set; }

        /// <summary>备注</summary>
        [MaxLength(200)]
        public string? TransRemark { get; internal set; }

        /// <summary>交易状态</summary>
        public BfWithdrawalStatus Status { get; internal set; }

        protected BfWithdrawalRegister()
        {
        }

        /// <summary>
        /// Each argument is copied straight into its property and nothing is derived. By the
        /// property definitions, transferTotalAmount is transMoney plus transFee, so the caller
        /// passes it already summed. For example, a money of 100.00 with a fee of 0.60 gives a
        /// total of 100.60. Status is taken as given, so the caller chooses the starting state.
        /// </summary>
        internal BfWithdrawalRegister(Guid id, Guid storeId, string contractNo, decimal dealAmount, string feeMemberId, string transSerialNo, string orderId, decimal transMoney, decimal transFee, decimal transferTotalAmount, string transNo, string transRemark, BfWithdrawalStatus status) : base(id)
        {
            StoreId = storeId;
            ContractNo = contractNo;
            DealAmount = dealAmount;
            FeeMemberId = feeMemberId;
            TransSerialNo = transSerialNo;
            OrderId = orderId;
            TransMoney = transMoney;
            TransFee = transFee;
            TransferTotalAmount = transferTotalAmount;
            TransNo = transNo;
            TransRemark = transRemark;
            Status = status;
        }
    }
}
