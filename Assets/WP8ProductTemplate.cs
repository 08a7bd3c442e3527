
/// <summary>
/// A product of the store, as the in-app purchases manager lists it.
/// </summary>
public class WP8ProductTemplate {

}
