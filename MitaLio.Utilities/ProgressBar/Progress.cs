namespace MitaLio.ProgressBar;

/// <summary>
/// The progress display's state for the session; the display reads whether its cancel button
/// shows.
/// </summary>
public static class Progress
{
    public static bool CancelButtonVisible { get; private set; } = true;

    public static void HideCancelButton()
    {
        CancelButtonVisible = false;
    }
}
