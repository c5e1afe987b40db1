/*
 * Checks that every public, concrete subclass of BaseDataProvider in the DAL assembly can be built
 * through the factory. It makes a generic GetDataProvider call for each type by reflection, then
 * collects the names of those that throw or come back null. A single assert over that list reports
 * all of them at once.
 */
using System;
using System.Linq;
using System.Reflection;
using Xunit;

namespace DAL.Tests
{
    public class ResolveTests : Start
    {
        [Fact]
        public void EveryDataProviderResolvesFromTheStart()
        {
            // GetMethod by name alone would throw AmbiguousMatchException if GetDataProvider were
            // overloaded.
            var getDataProvider = typeof(DataProviderFactory).GetMethod("GetDataProvider");
            var failed = typeof(BaseDataProvider).Assembly.GetTypes()
                .Where(t => t.IsPublic && !t.IsAbstract && t.IsSubclassOf(typeof(BaseDataProvider)))
                .Where(t =>
                {
                    // Invoke wraps any exception thrown by the factory in
                    // TargetInvocationException, so a provider that throws counts as failed, and
                    // so does a null result.
                    try { return getDataProvider.MakeGenericMethod(t).Invoke(Factory, null) == null; }
                    catch (TargetInvocationException) { return true; }
                })
                .Select(t => t.FullName).ToList();

            // The list holds full type names, so a failure message names each provider that did
            // not resolve.
            Assert.Empty(failed);
        }
    }
}
