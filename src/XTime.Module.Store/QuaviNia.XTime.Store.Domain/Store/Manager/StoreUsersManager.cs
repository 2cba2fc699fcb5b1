/*
 * Creates and updates store staff records, enforcing three rules. The store must exist. A user can
 * belong to a store only once. A staff number must be unique within its store. CreateAsync and
 * UpdateAsync both run SetStoreID before SetStaffNo, because the staff-number check is scoped to
 * the StoreId that SetStoreID sets on a new record. Update paths load the record with GetAsync and
 * throw DataNotExistsErrorException when nothing matches.
 */
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Domain.Services;
using QuaviNia.XTime.Store.Enum.Store;
using QuaviNia.XTime.Site.Exceptions;
using QuaviNia.XTime.Store.Exceptions;

namespace QuaviNia.XTime.Store.Store.Manager
{
    /// <summary>
    /// 用户
    /// </summary>
    public class StoreUsersManager : DomainService
    {
        /// <summary>
        /// 自动注入
        /// </summary>
        private readonly IStoreUsersRepository _storeUsersRepository;

        /// <summary>
        /// Used only in SetStoreID, to confirm that the store exists and to copy its Id and
        /// ChannelId.
        /// </summary>
        private readonly IStoresRepository _storesRepository;

        /// <summary>
        /// 构造函数注入
        /// </summary>
        public StoreUsersManager(IStoreUsersRepository storeUsersRepository, IStoresRepository storesRepository)
        {
            _storeUsersRepository = storeUsersRepository;
            _storesRepository = storesRepository;
        }

        /// <summary>
        /// 创建门店员工
        /// </summary>
        public async Task<Users> CreateAsync(
            System.Guid userId,
            System.Guid storeId,
            string staffName,
            string staffNo,
            string staffPhone,
            StoreUserStauts status,
            System.Guid? personageId)
        {
            // The record starts with empty Guids and an empty staff number. Store, channel, user
            // and staff number are filled in by the two calls that follow.
            Users storeUsers = new Users(System.Guid.Empty, System.Guid.Empty, System.Guid.Empty, staffName, string.Empty, staffPhone, status, personageId);

            await SetStoreID(storeUsers, storeId, userId).ConfigureAwait(false);

            // This must run after SetStoreID, which sets the StoreId that the duplicate query
            // filters on.
            await SetStaffNo(storeUsers, staffNo).ConfigureAwait(false);

            return await _storeUsersRepository.InsertAsync(storeUsers).ConfigureAwait(false);
        }

        /// <summary>
        /// 更新门店员工
        /// </summary>
        public async Task<Users> UpdateAsync(
            System.Guid userId,
            System.Guid storeId,
            string staffName,
            string staffNo,
            string staffPhone,
            StoreUserStauts status,
            System.Guid? personageId)
        {
            // The record is found by the pair of user and store. A user moved to another store
            // would not be found here.
            Users storeUsers = await GetAsync(userId, storeId).ConfigureAwait(false);

            if (storeUsers == null)
            {
                throw new DataNotExistsErrorException("storeUsers");
            }

            // The loaded record already has its UserId, so this only validates the ids. The store
            // checks run only for new records.
            await SetStoreID(storeUsers, storeId, userId).ConfigureAwait(false);

            await SetStaffNo(storeUsers, staffNo).ConfigureAwait(false);

            storeUsers.SetStaffName(staffName);

            storeUsers.SetStaffPhone(staffPhone);

            storeUsers.SetStatus(status);

            storeUsers.SetPersonageId(personageId);

            return await _storeUsersRepository.UpdateAsync(storeUsers).ConfigureAwait(false);
        }

        /// <summary>
        /// 更新门店员工状态
        /// </summary>
        public async Task<Users> UpdateStatusAsync(System.Guid userId, System.Guid storeId, StoreUserStauts status)
        {
            // Only the status changes. The staff number and other fields are left as stored.
            Users storeUsers = await GetAsync(userId, storeId).ConfigureAwait(false);

            if (storeUsers == null)
            {
                throw new DataNotExistsErrorException("storeUsers");
            }

            await SetStoreID(storeUsers, storeId, userId).ConfigureAwait(false);

            storeUsers.SetStatus(status);

            return await _storeUsersRepository.UpdateAsync(storeUsers).ConfigureAwait(false);
        }

        /// <summary>
        /// Rejects empty ids. For a record with no user yet, it also confirms that the store exists
        /// and that the user is not already in it, and copies the store's Id and ChannelId onto the
        /// record. It always assigns UserId last.
        /// </summary>
        private async Task SetStoreID(
            [Required(ErrorMessage = "{0}不能为空。")] Users storeUsers,
            [Required(ErrorMessage = "{0}不能为空。")] System.Guid storeId,
            [Required(ErrorMessage = "{0}不能为空。")] System.Guid userId)
        {
            // Guid.Empty is the only invalid value checked here. Any other Guid passes, even one
            // that matches no store.
            if (storeId == System.Guid.Empty)
            {
                throw new ParameterValueErrorException("storeId");
            }

            if (userId == System.Guid.Empty)
            {
                throw new ParameterValueErrorException("userId");
            }

            // An empty UserId marks a new record. Example: on create, storeId S loads store S, the
            // membership check passes, and StoreId becomes S. On update, UserId is already set, so
            // the stored StoreId is kept.
            if (storeUsers.UserId == System.Guid.Empty)
            {
                // FirstOrDefault yields null when no store has this Id, which then raises
                // DataNotExistsErrorException("storeId").
                Stores store = (await _storesRepository.GetListAsync(x => x.Id == storeId).ConfigureAwait(false)).FirstOrDefault();

                if (store == null)
                {
                    throw new DataNotExistsErrorException("storeId");
                }

                // Any existing row for the same user and store means the user is already staff
                // there, and a second row is refused.
                var storeUsersCheck = await _storeUsersRepository.GetListAsync(x => x.UserId == userId && x.StoreId == storeId).ConfigureAwait(false);

                if (storeUsersCheck.Any())
                {
                    throw new UserAlreadyInTheStoreErrorException("storeId");
                }

                storeUsers.StoreId = store.Id;

                storeUsers.ChannelId = store.ChannelId;
            }

            storeUsers.UserId = userId;
        }

        /// <summary>
        /// Sets the trimmed staff number after checking that it is unique within the record's
        /// store.
        /// </summary>
        public async Task SetStaffNo(
            [Required(ErrorMessage = "{0}不能为空。")] Users storeUsers,
            [Required(ErrorMessage = "{0}不能为空。")][MaxLength(50, ErrorMessage = "{0}长度不能超过{1}。")][MinLength(3, ErrorMessage = "{0}长度不能小于{1}。")] string staffNo)

        {
            // The trimmed value is compared, so " S01 " collides with a stored "S01".
            Users model = (await _storeUsersRepository.GetListAsync(x => x.StaffNo == staffNo.Trim() && x.StoreId == storeUsers.StoreId).ConfigureAwait(false)).FirstOrDefault();

            // A record with no staff number yet rejects any match, since even a match on itself
            // would be a collision.
            if (string.IsNullOrEmpty(storeUsers.StaffNo))
            {
                if (model != null)
                {
                    throw new DataAlreadyExistsErrorException("staffNo");
                }
            }
            else
            {
                // A record that already has a number tolerates a match on its own user. For
                // example, updating user A while keeping "S01" finds A's row and passes, whereas a
                // match owned by user B throws.
                if (model != null && model.UserId != storeUsers.UserId)
                {
                    throw new DataAlreadyExistsErrorException("staffNo");
                }
            }

            // The number is stored trimmed, which keeps later lookups consistent with the trimmed
            // comparison above.
            storeUsers.StaffNo = staffNo.Trim();
        }


        /// <summary>
        /// 根据UserId查询本地数据门店员工
        /// </summary>
        public async Task<Users> GetAsync(System.Guid userId, System.Guid storeId)
        {
            // FindAsync returns null when no row matches, and callers must handle that case.
            return await _storeUsersRepository.FindAsync(x => x.UserId == userId && x.StoreId == storeId).ConfigureAwait(false);
        }
    }
}
