namespace time.track.framework
{
    // Callbacks through which work on a background thread moves a screen's progress bar.

    public delegate void MaxValueBarSetter(int maxValue);
    public delegate void StepBarSetter();
    public delegate void SetValueBarSetter(int value);
    public delegate void ProgressTextSetter(string text);
    public delegate void ProgressVisibleSetter(bool visible);

    public delegate void OnBackgroundThreadActivateBar(int maxValue);
    public delegate void OnBackgroundThreadStepBar();
    public delegate void OnBackgroundThreadSetValueBar(int value);
    public delegate void OnBackgroundThreadSetProgressText(string text);
}
