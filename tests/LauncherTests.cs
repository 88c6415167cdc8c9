/*
 * Checks that Launch runs an action only while no other call holds the mutex for the same name and
 * GUID, and that the mutex is freed once the action returns or throws. Each test uses a fresh GUID
 * or name so its mutex never clashes with another run.
 */
using System;
using Xunit;

namespace AppWrapper.Tests
{
    public class LauncherTests
    {
        #region Tests

        [Fact]
        public void Launch_RunsOneCopyAtATime()
        {
            string guid = Guid.NewGuid().ToString();
            bool firstRan = false;
            bool secondRan = false;
            bool thirdRan = false;

            Launcher.Launch(guid, "Launcher test", () =>
            {
                firstRan = true;
                // The outer call still holds the mutex, so this nested call finds it existing and
                // skips its action.
                Launcher.Launch(guid, "Launcher test", () => secondRan = true);
            });
            // The first call has released its mutex by now, so this call runs.
            Launcher.Launch(guid, "Launcher test", () => thirdRan = true);

            Assert.True(firstRan);
            Assert.False(secondRan);
            Assert.True(thirdRan);
        }

        [Fact]
        public void Launch_WithEmptyGuid_KeysOnTheName()
        {
            string name = $"Launcher test {Guid.NewGuid()}";
            bool sameNameRan = false;
            bool otherNameRan = false;

            Launcher.Launch(string.Empty, name, () =>
            {
                Launcher.Launch(string.Empty, name, () => sameNameRan = true);
                // The suffix gives a different mutex name, so this runs despite the held outer
                // mutex.
                Launcher.Launch(string.Empty, $"{name} other", () => otherNameRan = true);
            });

            Assert.False(sameNameRan);
            Assert.True(otherNameRan);
        }

        [Fact]
        public void Launch_ReleasesWhenTheActionThrows()
        {
            string guid = Guid.NewGuid().ToString();
            bool againRan = false;

            Assert.Throws<InvalidOperationException>(() => Launcher.Launch(guid, "Launcher test", () => throw new InvalidOperationException()));
            // Runs only because the finally block released the mutex when the action threw.
            Launcher.Launch(guid, "Launcher test", () => againRan = true);

            Assert.True(againRan);
        }

        #endregion
    }
}
