/*
 * Adds a bool-returning Update and lookup by id plus user name.
 */
namespace MvcShop.Models.Repositories
{
    public interface IAddressBookRepository<T> : IRepository<T> where T : class  {
        bool Update(AddressBook addressBook);
        AddressBook Find(int id, string userName);
    }
}
