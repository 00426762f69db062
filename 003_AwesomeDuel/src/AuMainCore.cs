/// <summary>The judge of the first Au mode: the same rounds and grading as AuNewMainCore.</summary>
public class AuMainCore : AuNewMainCore
{
}
