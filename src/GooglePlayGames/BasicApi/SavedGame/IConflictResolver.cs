/*
 * Settles a save conflict either by picking one metadata outright, or by giving chosen metadata
 * with a metadata update and new data.
 */
namespace GooglePlayGames.BasicApi.SavedGame
{
    public interface IConflictResolver
    {
        void ChooseMetadata(ISavedGameMetadata chosenMetadata);

        void ResolveConflict(ISavedGameMetadata chosenMetadata,
            SavedGameMetadataUpdate metadataUpdate, byte[] updatedData);
    }
}
