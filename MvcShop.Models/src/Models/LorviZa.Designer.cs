using System;
using System.ComponentModel.DataAnnotations;
using System.Data.EntityClient;
using System.Data.Objects;

namespace MvcShop.Models
{
    /// <summary>
    /// The shop's object context over the LorviZa model (Models.LorviZa.csdl, .ssdl, .msl).
    /// Entities carry scalar keys only; relations are joined by their key columns.
    /// </summary>
    public partial class LorviZaEntities1 : ObjectContext
    {
        /// <summary>
        /// Bare set names in Entity SQL ("[Products]") resolve against this container.
        /// </summary>
        public LorviZaEntities1(EntityConnection connection)
            : base(connection, "LorviZaEntities1")
        {
        }

        public ObjectSet<User> Users { get { return CreateObjectSet<User>("Users"); } }
        public ObjectSet<UserRole> UserRoles { get { return CreateObjectSet<UserRole>("UserRoles"); } }
        public ObjectSet<Role> Roles { get { return CreateObjectSet<Role>("Roles"); } }
        public ObjectSet<UserInfo> UserInfos { get { return CreateObjectSet<UserInfo>("UserInfos"); } }
        public ObjectSet<ControllerActionRole> ControllerActionRoles { get { return CreateObjectSet<ControllerActionRole>("ControllerActionRoles"); } }
        public ObjectSet<ControllerAction> ControllerActions { get { return CreateObjectSet<ControllerAction>("ControllerActions"); } }
        public ObjectSet<Favorite> Favorites { get { return CreateObjectSet<Favorite>("Favorites"); } }
        public ObjectSet<Product> Products { get { return CreateObjectSet<Product>("Products"); } }
        public ObjectSet<Product_Image> Product_Images { get { return CreateObjectSet<Product_Image>("Product_Images"); } }
        public ObjectSet<Orders> Orderses { get { return CreateObjectSet<Orders>("Orderses"); } }
        public ObjectSet<Deliver> Delivers { get { return CreateObjectSet<Deliver>("Delivers"); } }
        public ObjectSet<OrdersInfo> OrdersInfos { get { return CreateObjectSet<OrdersInfo>("OrdersInfos"); } }
        public ObjectSet<Product_propertys_content> Product_propertys_contents { get { return CreateObjectSet<Product_propertys_content>("Product_propertys_contents"); } }
        public ObjectSet<Product_property> Product_properties { get { return CreateObjectSet<Product_property>("Product_properties"); } }
        public ObjectSet<Remark> Remarks { get { return CreateObjectSet<Remark>("Remarks"); } }
        public ObjectSet<Helper> Helpers { get { return CreateObjectSet<Helper>("Helpers"); } }
        public ObjectSet<HelpCategory> HelpCategories { get { return CreateObjectSet<HelpCategory>("HelpCategories"); } }
        public ObjectSet<SearchKeyWord> SearchKeyWords { get { return CreateObjectSet<SearchKeyWord>("SearchKeyWords"); } }
        public ObjectSet<GiftCard> GiftCards { get { return CreateObjectSet<GiftCard>("GiftCards"); } }
        public ObjectSet<UserAmount> UserAmounts { get { return CreateObjectSet<UserAmount>("UserAmounts"); } }

        public void AddToSearchKeyWords(SearchKeyWord searchKeyWord)
        {
            AddObject("SearchKeyWords", searchKeyWord);
        }

        public void AddToUserAmounts(UserAmount userAmount)
        {
            AddObject("UserAmounts", userAmount);
        }
    }

    [MetadataType(typeof(AdPositionMetadata))]
    public partial class AdPosition
    {
        public int AdPositionId { get; set; }
        public string Mark { get; set; }
        public string Type { get; set; }
        public string Description { get; set; }
    }

    [MetadataType(typeof(AdsMetadata))]
    public partial class Ads
    {
        public int AdsId { get; set; }
        public string Mark { get; set; }
        public string Text { get; set; }
        public string ImageUrl { get; set; }
        public string LinkUrl { get; set; }
        public bool IsUsed { get; set; }
        public DateTime AddDate { get; set; }
        public DateTime EndDate { get; set; }
    }

    [MetadataType(typeof(AddressBookMetadata))]
    public partial class AddressBook
    {
        public int AddressBookId { get; set; }
        public string UserName { get; set; }
        public string CustomerName { get; set; }
        public string Address { get; set; }
        public string Province { get; set; }
        public string City { get; set; }
        public string County { get; set; }
        public int Postalcode { get; set; }
        public string Phone { get; set; }
    }

    public partial class Category
    {
        public int CategoryId { get; set; }
        public string CategoryName { get; set; }
        public int? ParentId { get; set; }
        public int? Position { get; set; }
    }

    [MetadataType(typeof(ControllerActionMetadata))]
    public partial class ControllerAction
    {
        public int ControllerActionId { get; set; }
        public string ControlerName { get; set; }
        public string Name { get; set; }
        public string ControlerDescription { get; set; }
        public string ActionDescription { get; set; }
        public bool IsControler { get; set; }
        public bool IsAllowedNoneRoles { get; set; }
        public bool IsAllowedAllRoles { get; set; }
    }

    public partial class ControllerActionRole
    {
        public int ControllerActionRoleId { get; set; }
        public int RoleId { get; set; }
        public int ControlerActionId { get; set; }
        public bool IsAllowed { get; set; }
    }

    [MetadataType(typeof(DeliverMetadata))]
    public partial class Deliver
    {
        public int DeliverId { get; set; }
        public string DeliverName { get; set; }
        public decimal DeliverMoney { get; set; }
    }

    public partial class Favorite
    {
        public int FavoriteId { get; set; }
        public string UserName { get; set; }
        public int ProductId { get; set; }
        public DateTime FavoriteTime { get; set; }
    }

    [MetadataType(typeof(GiftCardMetadata))]
    public partial class GiftCard
    {
        public int GiftCardId { get; set; }
        public string GiftCardNo { get; set; }
        public string GiftCardKey { get; set; }
        public decimal GiftCardValue { get; set; }
        public bool IsUsed { get; set; }
        public DateTime CreateTime { get; set; }
        public DateTime? UsedTime { get; set; }
        public string UserName { get; set; }
    }

    public partial class HelpCategory
    {
        public int HelpCategoryId { get; set; }
        public string CategoryName { get; set; }
    }

    public partial class Helper
    {
        public int HelperId { get; set; }
        public int CategoryId { get; set; }
        public string HelperName { get; set; }
        public string HelperContent { get; set; }
    }

    [MetadataType(typeof(NewsMetadata))]
    public partial class News
    {
        public int NewsId { get; set; }
        public string Title { get; set; }
        public bool? HeadLine { get; set; }
        public bool? HighLight { get; set; }
        public string Content { get; set; }
        public DateTime DateTime { get; set; }
    }

    [MetadataType(typeof(MetadataOnlinePoll))]
    public partial class OnlinePoll
    {
        public int OnlinePollId { get; set; }
        public string Subject { get; set; }
        public string Charttype { get; set; }
        public string Selectmode { get; set; }
    }

    [MetadataType(typeof(OrdersMetadata))]
    public partial class Orders
    {
        public int OrdersId { get; set; }
        public string BillNo { get; set; }
        public string UserName { get; set; }
        public string CustomerName { get; set; }
        public string Address { get; set; }
        public int Postalcode { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public int DId { get; set; }
        public string Remark { get; set; }
        public DateTime Ordered { get; set; }
        public decimal TotalValue { get; set; }
        public bool? IsInvalid { get; set; }
        public bool? IsActive { get; set; }
        public bool? IsPayment { get; set; }
        public bool? IsSend { get; set; }
    }

    public partial class OrdersInfo
    {
        public int OrdersInfoId { get; set; }
        public string BillNo { get; set; }
        public int ProductId { get; set; }
        public int Amount { get; set; }
        public decimal OPrice { get; set; }
    }

    [MetadataType(typeof(MetadataPollOption))]
    public partial class PollOption
    {
        public int PollOptionId { get; set; }
        public int OId { get; set; }
        public string Options { get; set; }
        public string Color { get; set; }
        public int? Ballots { get; set; }
    }

    public partial class Product
    {
        public int ProductId { get; set; }
        public int CategoryId { get; set; }
        public string ProductName { get; set; }
        public int Position { get; set; }
        public string KeyWord { get; set; }
        public string SeoDescription { get; set; }
        public decimal BuyPrice { get; set; }
        public decimal? MarkePrice { get; set; }
        public decimal? SellPrice { get; set; }
        public string Description { get; set; }
        public string Manufacturer { get; set; }
        public decimal Weight { get; set; }
        public int? Stock { get; set; }
        public string Producer { get; set; }
        public int SellAmount { get; set; }
        public DateTime? ShelvesTime { get; set; }
        public bool IsActive { get; set; }
    }

    [MetadataType(typeof(Product_ImageMetadata))]
    public partial class Product_Image
    {
        public int Product_ImageId { get; set; }
        public int ProductId { get; set; }
        public string ImageAddress { get; set; }
    }

    public partial class Product_property
    {
        public int Product_propertyId { get; set; }
        public string PropertyName { get; set; }
    }

    [MetadataType(typeof(Product_propertys_contentMetadata))]
    public partial class Product_propertys_content
    {
        public int Product_propertys_contentId { get; set; }
        public int ProductId { get; set; }
        public int PropertyId { get; set; }
        public string PropertyContent { get; set; }
    }

    [MetadataType(typeof(RemarkMetadata))]
    public partial class Remark
    {
        public int RemarkId { get; set; }
        public int ProductId { get; set; }
        public string UserName { get; set; }
        public string Body { get; set; }
        public int RemarkType { get; set; }
        public DateTime DateTime { get; set; }
        public bool IsHandle { get; set; }
    }

    [MetadataType(typeof(RoleMetadata))]
    public partial class Role
    {
        public int RoleId { get; set; }
        public string RolesName { get; set; }
        public string Description { get; set; }
    }

    public partial class SearchKeyWord
    {
        public int SearchKeyWordId { get; set; }
        public string KeyWord { get; set; }
        public int SearchTimes { get; set; }
    }

    [MetadataType(typeof(UserMetadata))]
    public partial class User
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Email { get; set; }
        public string LastLoginIP { get; set; }
        public DateTime LastLoginTime { get; set; }
        public DateTime LastLogoutTime { get; set; }
        public int LoginTimes { get; set; }
    }

    [MetadataType(typeof(UserAmountMetadata))]
    public partial class UserAmount
    {
        public int UserAmountId { get; set; }
        public string UserName { get; set; }
        public string Amount { get; set; }
    }

    [MetadataType(typeof(UserInfoMetadata))]
    public partial class UserInfo
    {
        public int UserInfoId { get; set; }
        public int UserId { get; set; }
        public string Name { get; set; }
        public string Sex { get; set; }
        public string Identity { get; set; }
        public string Region { get; set; }
        public string City { get; set; }
        public string Area { get; set; }
        public string Mobile { get; set; }
        public string Phone { get; set; }
        public string YourJobs { get; set; }
        public string CompanyName { get; set; }
        public string CompanyAddress { get; set; }
        public string Email { get; set; }
        public int Postalcode { get; set; }
    }

    public partial class UserRole
    {
        public int UserRoleId { get; set; }
        public int UserId { get; set; }
        public int RoleId { get; set; }
    }
}
