// Stand-in for CSLA .NET 3.x validation (Csla.Validation): rule registration, checking and the
// two common string rules that the entities add. Only the members they use.
using System;
using System.Collections.Generic;
using System.Linq;
using Csla.Core;

namespace Csla.Validation
{
    public delegate bool RuleHandler(object target, RuleArgs e);

    [Serializable]
    public class RuleArgs
    {
        public RuleArgs(string propertyName)
        {
            PropertyName = propertyName;
        }

        public RuleArgs(IPropertyInfo propertyInfo) : this(propertyInfo.Name) { }

        public string PropertyName { get; private set; }

        /// <summary>Set by a rule that breaks: what is wrong, for the user.</summary>
        public string Description { get; set; }
    }

    [Serializable]
    public class BrokenRule
    {
        public BrokenRule(string ruleName, string property, string description)
        {
            RuleName = ruleName;
            Property = property;
            Description = description;
        }

        public string RuleName { get; private set; }
        public string Property { get; private set; }
        public string Description { get; private set; }
    }

    /// <summary>Thrown by Save when the object's rules are broken.</summary>
    [Serializable]
    public class ValidationException : Exception
    {
        public ValidationException(string message) : base(message) { }
    }

    public static class CommonRules
    {
        /// <summary>Reads the target's public property of that name; a name it lacks reads null.</summary>
        private static object ReadValue(object target, string propertyName)
        {
            var property = target.GetType().GetProperty(propertyName);
            return property == null ? null : property.GetValue(target, null);
        }

        public static bool StringRequired(object target, RuleArgs e)
        {
            if (Convert.ToString(ReadValue(target, e.PropertyName)) != "")
                return true;
            e.Description = e.PropertyName + " required";
            return false;
        }

        public static bool StringMaxLength(object target, RuleArgs e)
        {
            int max = ((MaxLengthRuleArgs)e).MaxLength;
            string value = Convert.ToString(ReadValue(target, e.PropertyName));
            if (max < 0 || value.Length <= max)
                return true;
            e.Description = e.PropertyName + " can not exceed " + max + " characters";
            return false;
        }

        [Serializable]
        public class MaxLengthRuleArgs : RuleArgs
        {
            public MaxLengthRuleArgs(string propertyName, int maxLength) : base(propertyName)
            {
                MaxLength = maxLength;
            }

            public MaxLengthRuleArgs(IPropertyInfo propertyInfo, int maxLength) : this(propertyInfo.Name, maxLength) { }

            /// <summary>The longest text allowed; a negative value sets no limit.</summary>
            public int MaxLength { get; private set; }
        }
    }

    /// <summary>The rules of one business object and the ones that are broken now.</summary>
    [Serializable]
    public class ValidationRules
    {
        private readonly object _target;
        private readonly List<KeyValuePair<RuleHandler, RuleArgs>> _rules = new List<KeyValuePair<RuleHandler, RuleArgs>>();
        private readonly List<BrokenRule> _broken = new List<BrokenRule>();

        public ValidationRules(object target)
        {
            _target = target;
        }

        public void AddRule(RuleHandler handler, string propertyName)
        {
            AddRule(handler, new RuleArgs(propertyName));
        }

        public void AddRule(RuleHandler handler, IPropertyInfo propertyInfo)
        {
            AddRule(handler, new RuleArgs(propertyInfo));
        }

        public void AddRule(RuleHandler handler, RuleArgs args)
        {
            _rules.Add(new KeyValuePair<RuleHandler, RuleArgs>(handler, args));
        }

        public void CheckRules()
        {
            foreach (var rule in _rules)
                Check(rule.Key, rule.Value);
        }

        public void CheckRules(string propertyName)
        {
            // Only the rules on that very property run here, whereas CSLA also rechecks the rules
            // of any properties declared dependent on it.
            foreach (var rule in _rules.Where(r => r.Value.PropertyName == propertyName))
                Check(rule.Key, rule.Value);
        }

        private void Check(RuleHandler handler, RuleArgs args)
        {
            string ruleName = handler.Method.Name + "/" + args.PropertyName;
            _broken.RemoveAll(b => b.RuleName == ruleName);
            args.Description = null;
            if (!handler(_target, args))
                _broken.Add(new BrokenRule(ruleName, args.PropertyName, args.Description));
        }

        /// <summary>
        /// Every broken rule makes the object invalid in this stub, while CSLA also has warning and
        /// information severities that leave an object valid.
        /// </summary>
        public bool IsValid
        {
            get { return _broken.Count == 0; }
        }

        public IList<BrokenRule> BrokenRules
        {
            get { return _broken.AsReadOnly(); }
        }
    }
}
