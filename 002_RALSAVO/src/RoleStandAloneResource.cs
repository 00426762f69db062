/// <summary>
/// Resources of a role in stand-alone play. Gender names the values of the role's and the items'
/// gender fields (GenderPolicy.MALE and FEMALE).
/// </summary>
public class RoleStandAloneResource
{
    public enum Gender
    {
        Male = 1,
        Female = 2,
    }
}
