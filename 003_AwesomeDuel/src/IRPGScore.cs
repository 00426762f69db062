using RALSAVO;

/// <summary>What a head-text panel reads of a player's score in the versus (RPG) modes.</summary>
public interface IRPGScore
{
    Team team { get; }
}
