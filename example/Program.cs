using System;
using DraveRa.Core;
using DraveRa.Core.Models.MasterData;
using DraveRa.Core.Models.Validations;

// A code-list member, looked up by its code in any case.
var relationship = BaseCodeGroup.Lookup<RelationshipType>("spl");
Console.WriteLine($"Code list: spl is {relationship.Label} ({relationship.Value})");

// A search text split into its words and a date interval.
var search = new SearchCriteria("supplier audit 2025");
Console.WriteLine($"Search: \"{search.Text}\" from {search.Interval.StartDate:yyyy-MM-dd} to {search.Interval.EndDate:yyyy-MM-dd}");

// A field validated with a rule.
var email = new ValidatableObject<string>();
email.Rules.Add(new RequiredRule<string> { Message = "is required." });
email.Prepare(string.Empty, "E-mail");
Console.WriteLine($"Validation: valid={email.Validate("{0}")} {string.Join("; ", email.Errors)}");
