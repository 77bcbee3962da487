public partial class SROptions
{
    /// <summary>
    /// A single instance is created when the type is initialized, and Current always returns it.
    /// </summary>
    private static readonly SROptions _current = new SROptions();

    public static SROptions Current
    {
        get { return _current; }
    }

    public void OnPropertyChanged(string propertyName)
    {
        // With no subscribers, the call does nothing.
        if (PropertyChanged != null)
        {
            PropertyChanged(this, propertyName);
        }
    }
}
