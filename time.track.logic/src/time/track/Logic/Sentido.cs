namespace time.track.logic
{
    /// <summary>
    /// Sentido do movimento
    /// </summary>
    enum Sentido
    {
        OriginalFinal,
        FinalOriginal
    }
}
