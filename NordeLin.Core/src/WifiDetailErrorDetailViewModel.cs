namespace NordeLin.Core
{
    /// <summary>
    /// The detail of one Wi-Fi error: the problem, its solution and a picture.
    /// </summary>
    public abstract class WifiDetailErrorDetailViewModel : RALRAREXViewModel
    {
        public string Problem { get; private set; }
        public string Solution { get; private set; }
        public string ImageResource { get; private set; }

        public void Init(string problem, string solution, string imageResource)
        {
            Problem = problem;
            Solution = solution;
            ImageResource = imageResource;
        }

        public abstract string Header { get; }
        public abstract bool HeaderLabelHidden { get; }
        public abstract bool SolutionButtonVisibility { get; }
    }
}
