/*
 * Custom FluentValidation property validators, each overriding IsValid to check one property value
 * and supplying a Name plus a default message, where the interpolated string's doubled braces
 * produce the {Property Name} placeholder. Each casts the TProperty value with `as` to the shape
 * it expects, so a value of another type becomes null and then passes or fails depending on the
 * validator. None holds fields, so an instance keeps no state between calls.
 */
using FluentValidation.Validators;
using LannoMex.Helpers;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace FluentValidation
{
    internal class Empty<T, TProperty> : PropertyValidator<T, TProperty>
    {
        public override string Name => "NotEmptyValidator";

        public override bool IsValid(ValidationContext<T> context, TProperty value)
        {
            // A non-string value also casts to null and so passes as empty; for example "  "
            // passes and "a" fails.
            if (string.IsNullOrWhiteSpace(value as string))
            {
                return true;
            }

            return false;
        }

        protected override string GetDefaultMessageTemplate(string errorCode) => $"{{Property Name}} must be empty";
    }

    internal class ExportMustContainEmail<T, TProperty> : PropertyValidator<T, TProperty>
    {
        public override string Name => "ExportMustContainEmail";

        public override bool IsValid(ValidationContext<T> context, TProperty value)
        {
            // A null list, or a value that is not a sequence of ExportColumnName, fails here,
            // whereas ListsFormattedCorrectly lets null pass.
            var collection = value as IEnumerable<ExportColumnName>;
            if (collection is null)
            {
                return false;
            }

            return collection.Contains(ExportColumnName.Email);
        }

        protected override string GetDefaultMessageTemplate(string errorCode) => $"{{Property Name}} must contain email";
    }

    internal class ListsFormattedCorrectly<T, TProperty> : PropertyValidator<T, TProperty>
    {
        public override string Name => "ListsFormattedCorrectly";

        public override bool IsValid(ValidationContext<T> context, TProperty value)
        {
            var listCollection = value as IEnumerable<string>;
            if (listCollection is null)
            {
                return true;
            }

            // Every entry must parse as a long, and the first bad entry ends the loop with false:
            // "12" passes, while "1.5", "abc" or a null entry fails. An empty list passes.
            foreach (var listId in listCollection)
            {
                if (!long.TryParse(listId, out _))
                {
                    return false;
                }
            }

            return true;
        }

        protected override string GetDefaultMessageTemplate(string errorCode) => $"{{Property Name}} a correctly formated list of lists";
    }

    internal class MustBeUpperCase<T, TProperty> : PropertyValidator<T, TProperty>
    {
        public override string Name => "MustBeUpperCase";

        public override bool IsValid(ValidationContext<T> context, TProperty value)
        {
            var stringValue = value as string;
            // Null and whitespace-only strings pass, leaving blank values to other rules.
            if (stringValue is null || string.IsNullOrWhiteSpace(stringValue))
            {
                return true;
            }

            // Compares the value with its invariant upper-cased form, so characters without case
            // pass: "AB1" passes and "Ab" fails.
            return stringValue.ToUpperInvariant().Equals(stringValue);
        }

        protected override string GetDefaultMessageTemplate(string errorCode) => $"{{Property Name}} must be upper case";
    }

    internal class ImportMustContainEmail<T, TProperty> : PropertyValidator<T, TProperty>
    {
        public override string Name => "ImportMustContainEmail";

        public override bool IsValid(ValidationContext<T> context, TProperty value)
        {
            // Same rule as the export check, but over ImportColumnName values.
            var collection = value as IEnumerable<ImportColumnName>;
            if (collection is null)
            {
                return false;
            }

            return collection.Contains(ImportColumnName.Email);
        }

        protected override string GetDefaultMessageTemplate(string errorCode) => $"{{Property Name}} must contain email";
    }

    internal class NotEmptyList<T, TProperty> : PropertyValidator<T, TProperty>
    {
        public override string Name => "NotEmptyList";

        public override bool IsValid(ValidationContext<T> context, TProperty value)
        {
            var collection = value as IEnumerable;
            // Counting enumerates the whole sequence. A string is itself an IEnumerable of chars,
            // so "" fails and "x" passes.
            if (collection is null || collection.Cast<object>().Count() == 0)
            {
                return false;
            }

            return true;
        }

        protected override string GetDefaultMessageTemplate(string errorCode) => $"{{Property Name}} not be an empty list";
    }

    internal class IsNullValue<T, TProperty> : PropertyValidator<T, TProperty>
    {
        public override string Name => "Null";

        public override bool IsValid(ValidationContext<T> context, TProperty value)
        {
            // For a non-nullable value type TProperty, value is never null, so this validator
            // always fails.
            if (value is null)
            {
                return true;
            }

            return false;
        }

        protected override string GetDefaultMessageTemplate(string errorCode) => $"{{Property Name}} must be null";
    }
}
