/*
 * Checks in memory, without a database, three things. It checks that each association keeps both
 * ends and the copied foreign key in step, and that a foreign key is refused while its reference
 * is set. It also checks which change events one sequence of writes raises.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using LinqCrawler;
using Xunit;

public class AssociationTests
{
	// Sets and clears the reference of a new child, then adds it to and removes it from a parent's set,
	// checking the other end and the copied foreign key each time.
	static void AssertInStep<C, P>(Func<decimal, P> parent, Func<C> child, Func<C, P> reference, Action<C, P> setReference, Func<P, EntitySet<C>> children, Func<C, decimal> key)
		where C : class where P : class
	{
		// The parents get IDs 7 and 9, so a key of 7 shows which parent the child is attached to.
		P one = parent(7), other = parent(9);
		C entity = child();
		setReference(entity, one);
		Assert.Same(entity, Assert.Single(children(one)));
		Assert.Equal(7m, key(entity));
		setReference(entity, other);
		Assert.Empty(children(one));
		Assert.Same(entity, Assert.Single(children(other)));
		// Clearing the reference resets the key to 0 as well as removing the child from the set.
		setReference(entity, null);
		Assert.Empty(children(other));
		Assert.Equal(0m, key(entity));
		// The second half drives the same change from the set side, so the attach and detach
		// callbacks are exercised.
		children(one).Add(entity);
		Assert.Same(one, reference(entity));
		Assert.Equal(7m, key(entity));
		children(one).Remove(entity);
		Assert.Null(reference(entity));
		Assert.Equal(0m, key(entity));
	}

	[Fact]
	public void BothEndsOfEveryAssociationStayInStep()
	{
		// ParentLinks pairs with Child and ChildID because it lists the links where the category
		// is the child; ChildLinks pairs with Parent and ParentID.
		AssertInStep(id => new Category { ID = id }, () => new Categories_Category(), l => l.Child, (l, c) => l.Child = c, c => c.ParentLinks, l => l.ChildID);
		AssertInStep(id => new Category { ID = id }, () => new Categories_Category(), l => l.Parent, (l, c) => l.Parent = c, c => c.ChildLinks, l => l.ParentID);
		AssertInStep(id => new Category { ID = id }, () => new Categories_Token(), t => t.Category, (t, c) => t.Category = c, c => c.Categories_Tokens, t => t.CategoryID);
		AssertInStep(id => new Token { ID = id }, () => new Categories_Token(), t => t.Token, (t, k) => t.Token = k, k => k.Categories_Tokens, t => t.TokenID);
		AssertInStep(id => new Categories_Token { ID = id }, () => new Category_Tokens_TokenSource(), s => s.Categories_Token, (s, t) => s.Categories_Token = t, t => t.Category_Tokens_TokenSources, s => s.Category_TokensID);
		AssertInStep(id => new TokenSource { ID = id }, () => new Category_Tokens_TokenSource(), s => s.TokenSource, (s, t) => s.TokenSource = t, t => t.Category_Tokens_TokenSources, s => s.TokenSourceID);
	}

	[Fact]
	public void ForeignKeyCannotBeSetWhileItsReferenceIs()
	{
		var link = new Categories_Category { ChildID = 3, ParentID = 4 };
		link.Child = new Category { ID = 5 };
		Assert.Throws<ForeignKeyReferenceAlreadyHasValueException>(() => link.ChildID = 6);
		// This is allowed because only Child has been set; the key becomes 8 once Parent is
		// assigned below.
		link.ParentID = 6;
		link.Parent = new Category { ID = 8 };
		Assert.Throws<ForeignKeyReferenceAlreadyHasValueException>(() => link.ParentID = 6);
		var count = new Categories_Token { Category = new Category(), Token = new Token() };
		Assert.Throws<ForeignKeyReferenceAlreadyHasValueException>(() => count.CategoryID = 1);
		Assert.Throws<ForeignKeyReferenceAlreadyHasValueException>(() => count.TokenID = 1);
		var perSource = new Category_Tokens_TokenSource { Categories_Token = count, TokenSource = new TokenSource() };
		Assert.Throws<ForeignKeyReferenceAlreadyHasValueException>(() => perSource.Category_TokensID = 1);
		Assert.Throws<ForeignKeyReferenceAlreadyHasValueException>(() => perSource.TokenSourceID = 1);
		// The keys follow the referenced entities, 5 and 8, not the refused value 6.
		Assert.Equal(new[] { 5m, 8m }, new[] { link.ChildID, link.ParentID });
	}

	[Fact]
	public void EveryChangeIsAnnouncedByName()
	{
		var count = new Categories_Token();
		var category = new Category();
		var changing = 0;
		var changed = new List<string>();
		count.PropertyChanging += (s, e) => changing++;
		count.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
		category.PropertyChanging += (s, e) => changing++;
		category.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
		category.ID = 2;
		count.AppearancesCount = 4;
		count.AppearancesCount = 4;
		count.TokenID = 3;
		category.Categories_Tokens.Add(count);
		// Trace: setting ID gives one Changing and one Changed, AppearancesCount gives one pair
		// and its repeat none, and TokenID one pair. The Add raises Changing on category, then
		// setting count.Category raises Changing and Changed on count. That makes 4 names and
		// 1+1+1+2 = 5 Changing calls.
		Assert.Equal(new[] { "ID", "AppearancesCount", "TokenID", "Category" }, changed);
		Assert.Equal(5, changing);
	}
}
