using System.Collections.Generic;
using System.Linq;
using Xunit;
using Xunit.Abstractions;

[assembly: TestCollectionOrderer("QuitLast", "Game.Tests")]

// Tests that run frames share the engine stand-in's one player loop, so they run one at a time.
[CollectionDefinition("player loop", DisableParallelization = true)]
public class PlayerLoopCollection { }

// The quit tears down the test run's one game: its test runs alone, after all the others.
[CollectionDefinition("quit", DisableParallelization = true)]
public class QuitCollection { }

public class QuitLast : ITestCollectionOrderer
{
    public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> collections)
    {
        return collections.OrderBy(c => c.DisplayName == "quit");
    }
}
