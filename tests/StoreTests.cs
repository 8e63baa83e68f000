/*
 * Runs the entities against a database file. Each test instance gets its own temporary file with
 * the schema from DataModel.sql, and Save inserts objects in one DataContext. Each read uses a new
 * DataContext, so values come from the database rather than from objects already in memory.
 * Dispose closes the connection and deletes the file.
 */
using System;
using System.Data.Common;
using System.Data.Linq;
using System.IO;
using System.Linq;
using LinqCrawler;
using LinqCrawler.Stubs;
using Xunit;

public class StoreTests : IDisposable
{
	/// <summary>
	/// GetTempFileName creates an empty file with a unique name, so no two tests share rows.
	/// </summary>
	private string file = Path.GetTempFileName();
	private SqlServerConnection connection;

	public StoreTests()
	{
		this.connection = new SqlServerConnection("Data Source=" + this.file);
		using (var db = new DataContext(this.connection))
		{
			db.ExecuteCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataModel.sql")));
		}
	}

	public void Dispose()
	{
		// The connection is disposed first so the file is no longer open when it is deleted.
		this.connection.Dispose();
		File.Delete(this.file);
	}

	private void Save(params object[] entities)
	{
		using (var db = new DataContext(this.connection))
		{
			foreach (var entity in entities)
			{
				// GetTable(Type) picks the table from the runtime type, and entities reached
				// through references are inserted by the same SubmitChanges.
				db.GetTable(entity.GetType()).InsertOnSubmit(entity);
			}
			db.SubmitChanges();
		}
	}

	[Fact]
	public void TokenSourcesGetGeneratedIdsAndAreFoundByName()
	{
		var web = new TokenSource { Name = "web" };
		var mail = new TokenSource { Name = "mail" };
		this.Save(web, mail);
		// A fresh file numbers rows from 1, in the order they were queued: web first, then mail.
		Assert.Equal(new[] { 1m, 2m }, new[] { web.ID, mail.ID });
		using (var db = new DataContext(this.connection))
		{
			Assert.Equal(2m, db.GetTable<TokenSource>().Single(source => source.Name == "mail").ID);
		}
	}

	[Fact]
	public void CategoryLinkIsSavedWithBothIdsAndListedOnBothSides()
	{
		var parent = new Category();
		var child = new Category();
		var link = new Categories_Category { Child = child, Parent = parent };
		this.Save(link);
		Assert.Equal(new[] { child.ID, parent.ID }, new[] { link.ChildID, link.ParentID });
		Assert.NotEqual(child.ID, parent.ID);
		using (var db = new DataContext(this.connection))
		{
			var readChild = db.GetTable<Category>().Single(category => category.ID == child.ID);
			var readParent = db.GetTable<Category>().Single(category => category.ID == parent.ID);
			// Assert.Same holds because one DataContext returns a single object per row, so the
			// link's Parent is the very object read above.
			Assert.Same(readParent, Assert.Single(readChild.ParentLinks).Parent);
			Assert.Empty(readChild.ChildLinks);
			Assert.Same(readChild, Assert.Single(readParent.ChildLinks).Child);
			Assert.Empty(readParent.ParentLinks);
		}
	}

	[Fact]
	public void TokenCountIsSavedReadFromBothEndsAndChanged()
	{
		var count = new Categories_Token { Category = new Category(), Token = new Token(), AppearancesCount = 5 };
		this.Save(count);
		Assert.Equal(1m, count.ID);
		Assert.Equal(new[] { count.Category.ID, count.Token.ID }, new[] { count.CategoryID, count.TokenID });
		using (var db = new DataContext(this.connection))
		{
			var category = db.GetTable<Category>().Single();
			var read = Assert.Single(category.Categories_Tokens);
			Assert.Equal(5m, read.AppearancesCount);
			Assert.Same(read, Assert.Single(db.GetTable<Token>().Single().Categories_Tokens));
			// The context tracks the change and SubmitChanges writes it as an update, which the
			// next context reads back as 8.
			read.AppearancesCount = 8;
			db.SubmitChanges();
		}
		using (var db = new DataContext(this.connection))
		{
			Assert.Equal(8m, db.GetTable<Categories_Token>().Single().AppearancesCount);
		}
	}

	[Fact]
	public void CountPerSourceIsSavedAndReadFromBothEnds()
	{
		var count = new Categories_Token { Category = new Category(), Token = new Token(), AppearancesCount = 5 };
		var perSource = new Category_Tokens_TokenSource { Categories_Token = count, TokenSource = new TokenSource { Name = "web" }, AppearancesCount = 3 };
		this.Save(perSource);
		using (var db = new DataContext(this.connection))
		{
			var read = Assert.Single(db.GetTable<TokenSource>().Single().Category_Tokens_TokenSources);
			Assert.Equal(3m, read.AppearancesCount);
			Assert.Same(read, Assert.Single(db.GetTable<Categories_Token>().Single().Category_Tokens_TokenSources));
		}
	}

	[Fact]
	public void SubmitThatRepeatsALinkSavesNothing()
	{
		var parent = new Category();
		var child = new Category();
		this.Save(new Categories_Category { Child = child, Parent = parent });
		// The repeated ChildID and ParentID pair is expected to fail. The count of 2 below shows
		// that the new Category queued in the same submit was rolled back too, since SubmitChanges
		// runs its commands in one transaction.
		Assert.ThrowsAny<DbException>(() => this.Save(new Category(), new Categories_Category { ChildID = child.ID, ParentID = parent.ID }));
		using (var db = new DataContext(this.connection))
		{
			Assert.Equal(2, db.GetTable<Category>().Count());
		}
	}
}
