/*
 * Gives view models DataAnnotations validation, reported through INotifyDataErrorInfo. Validate
 * checks every annotated property and drops stored errors for properties that now pass. It then
 * stores the new messages for each property, raising ErrorsChanged for each property touched.
 * GetErrors and HasErrors read the stored map, and only Validate changes it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;


namespace ObroVan.AssetTracking.Model
{
    public class BaseViewModel : INotifyDataErrorInfo, IDisposable
    {
        /// <summary>
        /// Maps a property name to its current error messages; a missing key means the property has
        /// no errors.
        /// </summary>
        private ConcurrentDictionary<string, List<string>> _errors = new ConcurrentDictionary<string, List<string>>();
        /// <summary>
        /// Keeps whole Validate runs from overlapping, so two runs cannot interleave their removes
        /// and adds.
        /// </summary>
        private object _lock = new object();
        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;
        public void OnErrorsChanged(string propertyName)
        {
            var handler = ErrorsChanged;
            if (handler != null)
                handler(this, new DataErrorsChangedEventArgs(propertyName));
        }
        #region INotifyDataErrorInfo members
        /// <summary>
        /// Returns null when the property has no recorded errors, and for a null name, as no
        /// entity-level errors are kept.
        /// </summary>
        public System.Collections.IEnumerable GetErrors(string propertyName)
        {
            List<string> errorsForName = null;
            if (propertyName != null)
                _errors.TryGetValue(propertyName, out errorsForName);
            return errorsForName;
        }
        public bool HasErrors
        {
            get
            {
                return _errors.Any(kv => kv.Value != null && kv.Value.Count > 0);
            }
        }
        #endregion
        public Task ValidateAsync()
        {
            // Runs on a thread-pool thread, so ErrorsChanged handlers are raised on that thread
            // too.
            return Task.Run(() => Validate());
        }
        public void Validate()
        {
            lock (_lock)
            {
                var validationContext = new ValidationContext(this, serviceProvider: null, items: null);
                var validationResults = new List<ValidationResult>();
                // The true flag checks all properties, not only Required ones. The bool result is
                // unused because failures are read from the list.
                Validator.TryValidateObject(this, validationContext, validationResults, true);
                //clear previous errors from tested model:
                foreach (var kv in _errors.ToList())
                {
                    // A key is cleared only when no result names it. For example, if Name passed
                    // this run, its entry is removed and ErrorsChanged("Name") fires.
                    if (validationResults.All(r => r.MemberNames.All(m => m != kv.Key)))
                    {
                        List<string> outLi;
                        _errors.TryRemove(kv.Key, out outLi);
                        OnErrorsChanged(kv.Key);
                    }
                }
                //group validation result by property name:
                var q = from r in validationResults
                        from m in r.MemberNames
                        group r by m into g
                        select g;
                // A result with no member names drops out of the grouping, and a result naming two
                // properties is stored under both.
                foreach (var prop in q)
                {
                    var messages = prop.Select(r => r.ErrorMessage).ToList();
                    if (_errors.ContainsKey(prop.Key))
                    {
                        List<string> outLi;
                        _errors.TryRemove(prop.Key, out outLi);
                    }
                    // Replaces the list rather than merging. If Age fails two rules, exactly those
                    // two messages are stored and one notification is raised.
                    _errors.TryAdd(prop.Key, messages);
                    OnErrorsChanged(prop.Key);
                }
            }
        }
        public void Dispose()
        {
        }
    }
}
