using Xunit;

namespace Tests
{
    public class JobTests
    {
        [Fact]
        public void InitializeQueriesEveryStateOfAllZones()
        {
            Assert.Equal(new[]
            {
                "TX$ = 01FF\\r\\n", "TX$ = 02FF\\r\\n", "TX$ = 03FF\\r\\n", "TX$ = 04FF\\r\\n", "TX$ = 05FF\\r\\n",
                "TX$ = 06FF\\r\\n", "TX$ = 07FF\\r\\n", "TX$ = 38FF\\r\\n", "TX$ = 4FFF\\r\\n",
            }, new ModuleRun().Run("INITIALIZE"));
        }
    }
}
