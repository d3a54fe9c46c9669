/// <summary>
/// The runner's moves a tutorial teaches; RunningPanel indexes its hints by it.
/// </summary>
public enum TutorialType
{
    jump,
    slide
}
