// Why the server added items or assets to a role: the source of an asset update is a
// SourceChannel (PDBUpdateRoleAssetNoti.source), so AddItemSource names that enum.
global using AddItemSource = RALSAVO.SourceChannel;
