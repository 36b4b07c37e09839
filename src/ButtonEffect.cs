/// <summary>
/// The same pulse as ScaleBtnEffect, for the "next" button of each scene.
/// </summary>
public class ButtonEffect : ScaleBtnEffect {
}
