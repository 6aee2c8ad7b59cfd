/*
 * Tests the Utility.Types conversion helpers, several extension methods, and Attribute equality
 * together with AttributeList.AddOrUpdate. Each test calls the library code directly and asserts
 * on what it returns or leaves behind. The Shade enum lets ToEnum be checked against EnumMember
 * values and plain member names. RecordingErrorHandler turns a handler call into an awaitable
 * task, so the fire-and-forget test can wait for an exception raised on another thread.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using DraveRa.Core.Models;
using DraveRa.Core.Models.Validations;
using Xunit;
using Attribute = DraveRa.Core.Models.Attribute;

namespace DraveRa.Core.Tests
{
    public class TypesAndExtensionsTests
    {
        public enum Shade
        {
            [EnumMember(Value = "light")]
            Light = 1,

            [EnumMember(Value = "dark-red")]
            DarkRed = 2,

            /// <summary>
            /// Blue has no EnumMember value, and the test below expects ToEnum&lt;Shade&gt;("blue")
            /// to return default rather than Blue.
            /// </summary>
            Blue = 3,
        }

        private class RecordingErrorHandler : IErrorHandler
        {
            /// <summary>
            /// SetResult throws if it is called a second time, so a handler invoked twice would
            /// fault inside HandleException.
            /// </summary>
            public TaskCompletionSource<(string method, Exception exception)> Handled { get; } = new TaskCompletionSource<(string, Exception)>();

            public bool HandleException(string method, Exception exception)
            {
                Handled.SetResult((method, exception));
                return true;
            }
        }

        [Fact]
        public void TypeConversion_CastsAndEnums()
        {
            Assert.Equal(42, Utility.Types.CastTo<int>("42"));
            // When the input can't be converted, the supplied fallback is returned instead. DBNull
            // below does the same.
            Assert.Equal(7, Utility.Types.CastTo("x", 7));
            Assert.Equal(3, Utility.Types.CastTo(DBNull.Value, 3));
            Assert.Equal(DayOfWeek.Wednesday, Utility.Types.CastTo<DayOfWeek>(3));
            Assert.Equal(DayOfWeek.Monday, Utility.Types.CastTo("x", DayOfWeek.Monday));

            Assert.True(Utility.Types.IsSubclassOfGenericType(typeof(ObservableCollection<>), typeof(GroupedCollection<string, string>)));
            Assert.False(Utility.Types.IsSubclassOfGenericType(typeof(List<>), typeof(ObservableRangeCollection<int>)));
            Assert.True(Utility.Types.IsInstanceOfGenericType(typeof(BaseValidatableObject<>), new ValidatableRange<int>()));
            Assert.False(Utility.Types.IsInstanceOfGenericType(typeof(BaseValidatableObject<>), "text"));

            // The upper-case "DARK-RED" still matches the EnumMember value "dark-red".
            Assert.Equal(Shade.DarkRed, Utility.Types.ToEnum<Shade>("DARK-RED"));
            Assert.Equal(default, Utility.Types.ToEnum<Shade>("blue"));
            Assert.Equal(Shade.Light, Utility.Types.ToNullableEnum<Shade>("light"));
            // A numeric string maps through the underlying value, so 2 gives DarkRed.
            Assert.Equal(Shade.DarkRed, Utility.Types.ToNullableEnum<Shade>("2"));
            Assert.Null(Utility.Types.ToNullableEnum<Shade>("null"));
            Assert.Null(Utility.Types.ToNullableEnum<Shade>(" "));
        }

        [Fact]
        public void Extensions_Work()
        {
            Assert.Equal(new[] { 5 }, 5.Yield());

            var list = new List<int> { 1, 2 };
            // Items already present and repeats within the input are both dropped: 1,2 plus 2,3,3
            // gives 1,2,3.
            list.AddNewRange(new[] { 2, 3, 3 });
            Assert.Equal(new[] { 1, 2, 3 }, list);

            Assert.Equal("20240305", new DateTime(2024, 3, 5).ToNullableString());
            // A default DateTime yields null rather than a formatted string.
            Assert.Null(default(DateTime).ToNullableString());

            Assert.Equal(10, 12.5.Clamp(0, 10));
            Assert.Equal(0, (-1d).Clamp(0, 10));
            Assert.Equal(4.5, 4.5.Clamp(0, 10));
        }

        [Fact]
        public async Task Extensions_FailingTaskReachesTheErrorHandler()
        {
            var handler = new RecordingErrorHandler();

            // The task is not awaited, so its exception can only be seen through the handler
            // passed to FireAndForget.
            Task.Run(() => throw new InvalidOperationException("lost")).FireAndForget(handler);

            // The timeout makes the test fail with a TimeoutException, rather than hang, if the
            // handler is never called.
            var (method, exception) = await handler.Handled.Task.WaitAsync(TimeSpan.FromSeconds(10));
            // The reported method is the calling test's name, not anything from inside the lambda.
            Assert.Equal(nameof(Extensions_FailingTaskReachesTheErrorHandler), method);
            Assert.Equal("lost", exception.Message);
        }

        [Fact]
        public async Task Extensions_ForAwaitStandsInForAMissingTask()
        {
            await ((Task)null).ForAwait();
            // A null task yields the fallback 5, while a real task's result wins over the
            // fallback.
            Assert.Equal(5, await ((Task<int>)null).ForAwait(5));
            Assert.Equal(2, await Task.FromResult(2).ForAwait(5));
        }

        [Fact]
        public void Attributes_EqualityAndAddOrUpdate()
        {
            // Equality ignores Id and compares Name and Value.
            Assert.Equal(new Attribute { Id = "1", Name = "color", Value = "red" }, new Attribute { Id = "2", Name = "color", Value = "red" });
            Assert.NotEqual(new Attribute { Name = "color", Value = "red" }, new Attribute { Name = "color", Value = "blue" });
            Assert.False(new Attribute { Name = "color" }.Equals(null));

            var list = new AttributeList();
            list.AddOrUpdate("color", "red");
            list.AddOrUpdate("size", "L");
            list.AddOrUpdate("color", "blue");
            list.AddOrUpdate("Color", "green");

            // Updating "color" moves it behind "size", and "Color" is added as a separate entry,
            // so name matching is case-sensitive.
            Assert.Equal(new[] { "size:L", "color:blue", "Color:green" }, list.Select(a => a.Name + ":" + a.Value));
        }
    }
}
