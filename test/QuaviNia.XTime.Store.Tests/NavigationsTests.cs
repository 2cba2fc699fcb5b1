/*
 * Builds Navigations entities directly, without the container, to check the constructor, the
 * chained setters, and the refusal of a blank title or an undefined target type.
 */
using System;
using QuaviNia.XTime.Enum;
using QuaviNia.XTime.Store.Application;
using Xunit;

namespace QuaviNia.XTime.Store.Tests
{
    public class NavigationsTests
    {
        private static Navigations Create(string title, TargetType targetType)
        {
            // Only the title and the target type vary between tests. The fixed Url "/" and Sort 5
            // are checked after the setters run.
            return new Navigations(Guid.NewGuid(), null, Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid(), null,
                title, "home", "home.png", "/", "", "XTime.Admin.Stores", "/pages/home", 1, targetType, true, false, "", "", "", "首页", "描述", "关键词", 5);
        }

        [Fact]
        public void Navigation_entry_is_created_and_retitled()
        {
            Navigations navigation = Create("首页", TargetType.Self);

            // Each setter returns the entity, so the calls chain. Url and Sort must keep their
            // constructor values.
            navigation.SetTitle("门店").SetTargetType(TargetType.ShellPage);

            Assert.Equal(("门店", TargetType.ShellPage, "/", 5), (navigation.Title, navigation.TargetType, navigation.Url, navigation.Sort));
        }

        [Theory]
        [InlineData(" ", TargetType.Self)]
        [InlineData("首页", (TargetType)9)]
        public void Navigation_needs_a_title_and_a_defined_target_type(string title, TargetType targetType)
        {
            // ThrowsAny also accepts subclasses such as ArgumentNullException or
            // ArgumentOutOfRangeException. So both a whitespace title and the undefined value 9
            // pass whichever argument exception the entity throws.
            Assert.ThrowsAny<ArgumentException>(() => Create(title, targetType));
        }
    }
}
