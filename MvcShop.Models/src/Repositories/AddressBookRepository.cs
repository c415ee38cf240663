using System.Linq;

namespace MvcShop.Models.Repositories
{
    public class AddressBookRepository : BaseRepositoryBase<AddressBook>, IAddressBookRepository<AddressBook>
    {
        public AddressBookRepository()
        {
            EntitiesSetName = "AddressBooks";
        }

        /// <summary>
        /// Copies the values onto the stored address of the same user; false when that user has no
        /// address with this id. Nothing is saved until SaveChanges.
        /// </summary>
        public bool Update(AddressBook addressBook)
        {
            if (Find(addressBook.AddressBookId, addressBook.UserName) == null)
                return false;
            Update(addressBook.AddressBookId, addressBook);
            return true;
        }

        /// <summary>
        /// The address with this id when it belongs to userName, else null.
        /// </summary>
        public AddressBook Find(int id, string userName)
        {
            return EntitySet.FirstOrDefault(c => c.AddressBookId == id && c.UserName == userName);
        }
    }
}
