/// <summary>
/// The same manager under the name the level scenes use.
/// </summary>
public class LocalizationManagerLevel : LocalizationManager {
}
