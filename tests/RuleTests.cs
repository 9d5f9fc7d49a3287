/*
 * Unit checks of single rules: the Cryption round trip and its empty-input cases, the id an
 * unstored item needs before it can be saved, the case-insensitive search matcher, and tab removal
 * in the code panel.
 */
using System;
using System.Windows.Forms;
using ClassLibrary.Cryptography;
using ClassLibrary.Facade.Controls;
using Xunit;

namespace ClassLibrary.Tests
{
	public class RuleTests : Workspace
	{
		[Fact]
		public void CipherRoundTripsAndKeepsEmptyTextEmpty()
		{
			Cryption cryp = new Cryption("SQL.SQL.", "MDB.MDB.");
			string secret = cryp.Encrypt("{\\rtf1 ñandú\\par}");
			Assert.NotEqual("{\\rtf1 ñandú\\par}", secret);
			Assert.Equal("{\\rtf1 ñandú\\par}", cryp.Decrypt(secret));
			// A different key pair gives different cipher text for the same input.
			Assert.NotEqual(secret, new Cryption("CRYPTKEY", "CRYPT_IV").Encrypt("{\\rtf1 ñandú\\par}"));
			Assert.Equal("", cryp.Encrypt(null));
			Assert.Equal("", cryp.Encrypt(""));
			Assert.Equal("", cryp.Decrypt(""));
			// Text that is not cipher text makes Decrypt throw.
			Assert.ThrowsAny<Exception>(() => cryp.Decrypt("plain text"));
		}

		[Fact]
		public void SavingAnUnstoredItemNeedsAnId()
		{
			DataBaseProcess db = new DataBaseProcess();
			int rows = Convert.ToInt32(Stored("SELECT COUNT(*) FROM F_SOURCE_CODES"));
			ItemFile item = NewCode("Unsaved", 2);
			item.User_guid = Guid.NewGuid().ToString();
			// With the guid set but User_id left at its default, nothing is inserted. Setting
			// User_id to 0 lets the same call add the row.
			db.USER_SaveDataFile(item, false);
			Assert.Equal(rows, Convert.ToInt32(Stored("SELECT COUNT(*) FROM F_SOURCE_CODES")));
			item.User_id = 0;
			db.USER_SaveDataFile(item, false);
			Assert.Equal("Unsaved", new DataBaseProcess().USER_GetItemFile(item.User_guid).User_name);
		}

		[Fact]
		public void SearchMatchesWithoutCaseAndCutsTheContext()
		{
			DataBaseProcess db = new DataBaseProcess();
			Assert.False(db.aquiEncontrelosDatos("", "x"));
			Assert.False(db.aquiEncontrelosDatos("abc", ""));
			Assert.True(db.aquiEncontrelosDatos("{\\rtf1 Hello World\\par}", "WORLD"));
			// RTF control words are not matched: "rtf" is missed inside RTF input but found in
			// text that is not RTF.
			Assert.False(db.aquiEncontrelosDatos("{\\rtf1 Hello\\par}", "rtf"));
			Assert.True(db.aquiEncontrelosDatos("not rtf at all", "RTF"));
			Assert.Throws<ArgumentOutOfRangeException>(() => db.USER_Search("x", "10", new ListView()));
		}

		[Fact]
		public void RemoveTabKeepsTheText()
		{
			UserControlPanelCode code = new UserControlPanelCode();
			RichTextBox box = Field<RichTextBox>(code, "richTextBoxShowCode");
			box.Rtf = "{\\rtf1\\ansi first\\par\n\\tab second\\par\nthird\\tab\\par\n}";
			Call(code, "ClearTa");
			// Each \tab becomes a space, as "second" and "third" show, and the line breaks stay.
			Assert.StartsWith("first\n second\nthird \n", box.Text);
		}
	}
}
