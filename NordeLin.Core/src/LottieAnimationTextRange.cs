/*
 * Pairs a text with the frame range from MinFrame to MaxFrame; private setters keep all three
 * values as the constructor received them.
 */
namespace NordeLin.Core
{
    public class LottieAnimationTextRange
    {
        public LottieAnimationTextRange(int minFrame, int maxFrame, string text){
            MinFrame = minFrame;
            MaxFrame = maxFrame;
            Text = text;
        }

        public int MinFrame { get; private set; }

        public int MaxFrame { get; private set; }

        public string Text { get; private set; }
    }
}
