using System.Collections.Generic;

namespace NordeLin.Core
{
    /// <summary>
    /// The automation rules of the cameras, by camera id.
    /// </summary>
    public interface IRulesDataService
    {
        IDictionary<string, IList<Rule>> CameraRules { get; set; }
        Rule GetRule(Camera camera, string ruleId);
        List<RuleTimeInterval> GetRulesSortedByDay(Camera camera, bool onlyActiveRules = false);
    }
}
