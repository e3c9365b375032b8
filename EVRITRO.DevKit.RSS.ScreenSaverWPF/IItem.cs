/// <summary>
/// Exposes a read-only title and description, the text an item supplies.
/// </summary>
public interface IItem
{
    string Description { get; }

    string Title { get; }
}
