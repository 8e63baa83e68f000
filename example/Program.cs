/*
 * Builds a small database from scratch and prints it back. The schema comes from DataModel.sql,
 * and one DataContext saves a parent and a child category, two token counts and their per-source
 * counts in a single submit. A second DataContext on the same connection then reads every source
 * and category and walks their links and counts.
 */
using System;
using System.Data.Linq;
using System.IO;
using System.Linq;
using LinqCrawler;
using LinqCrawler.Stubs;

class Program
{
	static void Main()
	{
		// Deleting the file first makes each run start from an empty file before the schema script
		// runs.
		File.Delete("crawler.db");
		using (var connection = new SqlServerConnection("Data Source=crawler.db"))
		{
			using (var db = new DataContext(connection))
			{
				db.ExecuteCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataModel.sql")));
				var web = new TokenSource { Name = "web" };
				var mail = new TokenSource { Name = "mail" };
				var parent = new Category();
				var child = new Category();
				var crawler = new Categories_Token { Category = child, Token = new Token(), AppearancesCount = 5 };
				var linq = new Categories_Token { Category = parent, Token = new Token(), AppearancesCount = 3 };
				crawler.Category_Tokens_TokenSources.Add(new Category_Tokens_TokenSource { TokenSource = web, AppearancesCount = 4 });
				crawler.Category_Tokens_TokenSources.Add(new Category_Tokens_TokenSource { TokenSource = mail, AppearancesCount = 1 });
				linq.Category_Tokens_TokenSources.Add(new Category_Tokens_TokenSource { TokenSource = web, AppearancesCount = 3 });
				// Only the link and the two counts are queued. The categories, tokens and sources
				// reach the submit through their references, and web, which is shared by two rows,
				// is inserted once.
				db.GetTable<Categories_Category>().InsertOnSubmit(new Categories_Category { Child = child, Parent = parent });
				db.GetTable<Categories_Token>().InsertAllOnSubmit(new[] { crawler, linq });
				db.SubmitChanges();
			}
			// A fresh context holds no cached entities, so everything printed below is read from
			// the database.
			using (var db = new DataContext(connection))
			{
				foreach (var source in db.GetTable<TokenSource>())
				{
					Console.WriteLine("source {0}: {1}", source.ID, source.Name);
				}
				foreach (var category in db.GetTable<Category>())
				{
					Console.WriteLine("category {0}: parents [{1}], children [{2}]", category.ID,
						String.Join(", ", category.ParentLinks.Select(link => link.ParentID)),
						String.Join(", ", category.ChildLinks.Select(link => link.ChildID)));
					foreach (var count in category.Categories_Tokens)
					{
						Console.WriteLine("  token {0}: {1} times", count.TokenID, count.AppearancesCount);
						foreach (var perSource in count.Category_Tokens_TokenSources)
						{
							Console.WriteLine("    {0} times in {1}", perSource.AppearancesCount, perSource.TokenSource.Name);
						}
					}
				}
			}
		}
	}
}
