using System;
using System.Collections;
using SyriLio.Core;
using SyriLio.Data;
using Xunit;

namespace DalvaLix.Tests
{
    public class DataTests : TestDatabase
    {
        [Fact]
        public void SettingsAreReadAndWritten()
        {
            Assert.Equal(new Note(Key.C, 4), Config.GetRootNote());
            Config.SetRootNote(new Note(Key.FS, 3));
            Config.SetNumberOfQuestions(4);
            Config.SetDirection(Direction.Both);
            DB.SetConfig("NEWKEY", "new");
            Assert.Equal(new Note(Key.FS, 3), Config.GetRootNote());
            Assert.Equal(4, Config.GetNumberOfQuestions());
            Assert.Equal(Direction.Both, Config.GetDirection());
            Assert.Equal("new", DB.GetConfig("NEWKEY"));
        }
    }
}
