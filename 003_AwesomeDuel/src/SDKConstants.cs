/// <summary>
/// Field names of the JSON the game and the platform SDK exchange (role data, pay orders, the
/// sign-in answer).
/// </summary>
public static class SDKConstants
{
    public const string Json_Zone_ID = "zoneId";
    public const string Json_Zone_Name = "zoneName";
    public const string Json_Role_ID = "roleId";
    public const string Json_Role_Name = "roleName";
    public const string Json_Role_Level = "roleLevel";
    public const string Json_Role_VIPLevel = "vipLevel";
    public const string Json_Role_Balance = "balance";
    public const string Json_Role_IsNew = "isNewRole";
    public const string Json_Guild_Name = "guildName";

    public const string Json_Login_Token = "token";
    public const string Json_Login_Publisher = "publisher";
    public const string Json_Login_PlatformID = "platformId";
    public const string Json_Login_OpenID = "openId";
    public const string Json_Galvanex_UID = "uid";

    public const string Json_Pay_OrderID = "orderId";
    public const string JSON_Pay_Amount = "amount";
    public const string JSON_Product_ID = "productId";
    public const string JSON_Product_Name = "productName";
}
