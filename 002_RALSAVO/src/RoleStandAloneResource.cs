/// <summary>
/// Resources of a role in stand-alone play. Gender holds the values of the role's and the items'
/// gender fields (1 male, 2 female, as RALSAVO.Gender).
/// </summary>
public class RoleStandAloneResource
{
    public enum Gender
    {
        Male = 1,
        Female = 2,
    }
}
