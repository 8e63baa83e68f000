/*
 * Maps four LINQ to SQL tables: token sources, parent-child links between categories,
 * category-token links with an appearance count, and a per-source breakdown of each category-token
 * link. Every class raises PropertyChanging before a write and PropertyChanged after it, which
 * lets a DataContext track edits. A one side holds an EntitySet whose attach and detach callbacks
 * set the back reference on the added or removed row. A many side holds an EntityRef whose setter
 * leaves the old parent's set, joins the new one and copies that parent's ID into the key column.
 * Raw key setters throw once the matching reference has been loaded or assigned, so after that
 * point keys change only through the reference properties.
 */
using System.Data;
using System.Data.SqlClient;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;
using System;

namespace LinqCrawler
{
	/// <summary>
	/// Row of dbo.TokenSources: a database-numbered ID, an optional name, and the per-source count
	/// rows whose TokenSourceID points at this ID.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TokenSources")]
	public class TokenSource : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single shared instance is reused for every PropertyChanging notification, so that
		/// event never names the property that is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private decimal _ID;
		
		private string _Name;
		
		private EntitySet<Category_Tokens_TokenSource> _Category_Tokens_TokenSources;
		
		public TokenSource()
		{
			// The two callbacks run when a row enters or leaves the set, so calling Add or Remove
			// on this collection also updates the row's own TokenSource reference and its key.
			this._Category_Tokens_TokenSources = new EntitySet<Category_Tokens_TokenSource>(new Action<Category_Tokens_TokenSource>(this.attach_Category_Tokens_TokenSources), new Action<Category_Tokens_TokenSource>(this.detach_Category_Tokens_TokenSources));
		}
		
		/// <summary>
		/// IsDbGenerated with AutoSync.OnInsert means the database picks the value and it is read
		/// back after the insert; a new TokenSource in memory reports 0 until then.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Decimal(18,0) NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public decimal ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				// Assigning the value the field already holds raises no events, so the tracker
				// does not mark the row as changed.
				if ((this._ID != value))
				{
					// Raising the changing event before the write gives a listening change tracker
					// the chance to record the old value first.
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(255)")]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				// String inequality compares content, so an equal string raises nothing, but null
				// and an empty string count as different values.
				if ((this._Name != value))
				{
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
				}
			}
		}
		
		/// <summary>
		/// Links this row's ID to Category_Tokens_TokenSource.TokenSourceID, which is the inverse
		/// of that class's TokenSource reference.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TokenSource_Category_Tokens_TokenSource", Storage="_Category_Tokens_TokenSources", ThisKey="ID", OtherKey="TokenSourceID")]
		public EntitySet<Category_Tokens_TokenSource> Category_Tokens_TokenSources
		{
			get
			{
				return this._Category_Tokens_TokenSources;
			}
			set
			{
				// Assign refills the existing set instead of swapping in a new instance, so the
				// attach and detach callbacks stay wired to this source.
				this._Category_Tokens_TokenSources.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Setting the row's TokenSource runs that setter, which adds the row to this set and
		/// copies this ID into its TokenSourceID.
		/// </summary>
		private void attach_Category_Tokens_TokenSources(Category_Tokens_TokenSource entity)
		{
			this.SendPropertyChanging();
			entity.TokenSource = this;
		}
		
		/// <summary>
		/// Clearing the row's TokenSource makes its setter reset TokenSourceID to 0.
		/// </summary>
		private void detach_Category_Tokens_TokenSources(Category_Tokens_TokenSource entity)
		{
			this.SendPropertyChanging();
			entity.TokenSource = null;
		}
	}

	/// <summary>
	/// Row of dbo.Categories_Categories: one parent-child edge between two Category rows, keyed by
	/// the pair (ChildID, ParentID), so each pair can be stored only once.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Categories_Categories")]
	public class Categories_Category : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private decimal _ChildID;
		
		private decimal _ParentID;

		private EntityRef<Category> _Child;

		private EntityRef<Category> _Parent;
		
		public Categories_Category()
		{
			// A default EntityRef has neither a loaded nor an assigned value, so the raw ID
			// setters below may still be used until Child or Parent is touched.
			this._Child = default(EntityRef<Category>);
			this._Parent = default(EntityRef<Category>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChildID", DbType="Decimal(18,0) NOT NULL", IsPrimaryKey=true)]
		public decimal ChildID
		{
			get
			{
				return this._ChildID;
			}
			set
			{
				if ((this._ChildID != value))
				{
					// Once Child is loaded or assigned, writing a different ChildID here would
					// disagree with the reference, so the write throws; to re-point the link,
					// assign Child instead.
					if (this._Child.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ChildID = value;
					this.SendPropertyChanged("ChildID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ParentID", DbType="Decimal(18,0) NOT NULL", IsPrimaryKey=true)]
		public decimal ParentID
		{
			get
			{
				return this._ParentID;
			}
			set
			{
				if ((this._ParentID != value))
				{
					// Same rule as ChildID: after Parent is loaded or set, the key can only move
					// through the Parent property.
					if (this._Parent.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ParentID = value;
					this.SendPropertyChanged("ParentID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Category_Categories_Category_Child", Storage="_Child", ThisKey="ChildID", OtherKey="ID", IsForeignKey=true)]
		public Category Child
		{
			get
			{
				return this._Child.Entity;
			}
			set
			{
				Category previousValue = this._Child.Entity;
				// The second test lets the body run on the first assignment even when both values
				// match, for example null onto an unloaded reference, so that the reference
				// becomes assigned and the key is rewritten.
				if (((previousValue != value) 
							|| (this._Child.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the Remove call, so any code that Remove
						// reaches already sees this link as detached from the old category.
						this._Child.Entity = null;
						previousValue.ParentLinks.Remove(this);
					}
					this._Child.Entity = value;
					if ((value != null))
					{
						value.ParentLinks.Add(this);
						// The key follows whatever ID the category holds at this moment; setting
						// Child to a category with ID 5 makes ChildID 5.
						this._ChildID = value.ID;
					}
					else
					{
						// Setting Child to null also resets ChildID to 0, the decimal default.
						this._ChildID = default(decimal);
					}
					this.SendPropertyChanged("Child");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Category_Categories_Category_Parent", Storage="_Parent", ThisKey="ParentID", OtherKey="ID", IsForeignKey=true)]
		public Category Parent
		{
			get
			{
				return this._Parent.Entity;
			}
			set
			{
				Category previousValue = this._Parent.Entity;
				if (((previousValue != value) 
							|| (this._Parent.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Parent.Entity = null;
						// The names cross here: a link whose Parent is category X is listed in
						// X.ChildLinks, because from X's side this link leads to one of its
						// children.
						previousValue.ChildLinks.Remove(this);
					}
					this._Parent.Entity = value;
					if ((value != null))
					{
						value.ChildLinks.Add(this);
						this._ParentID = value.ID;
					}
					else
					{
						this._ParentID = default(decimal);
					}
					this.SendPropertyChanged("Parent");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// Row of dbo.Categories_Tokens: a database-numbered ID linking one Category to one Token with
	/// an AppearancesCount, plus the per-source rows that split that link by TokenSource.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Categories_Tokens")]
	public class Categories_Token : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private decimal _ID;
		
		private decimal _CategoryID;
		
		private decimal _TokenID;
		
		/// <summary>
		/// Stored as decimal(18,0), so it holds whole numbers only; it is a plain column with no
		/// key checks.
		/// </summary>
		private decimal _AppearancesCount;
		
		private EntitySet<Category_Tokens_TokenSource> _Category_Tokens_TokenSources;

		private EntityRef<Category> _Category;

		private EntityRef<Token> _Token;
		
		public Categories_Token()
		{
			// The attach and detach callbacks keep each per-source row's Categories_Token
			// reference in step with this set.
			this._Category_Tokens_TokenSources = new EntitySet<Category_Tokens_TokenSource>(new Action<Category_Tokens_TokenSource>(this.attach_Category_Tokens_TokenSources), new Action<Category_Tokens_TokenSource>(this.detach_Category_Tokens_TokenSources));
			this._Category = default(EntityRef<Category>);
			this._Token = default(EntityRef<Token>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Decimal(18,0) NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public decimal ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CategoryID", DbType="Decimal(18,0) NOT NULL")]
		public decimal CategoryID
		{
			get
			{
				return this._CategoryID;
			}
			set
			{
				if ((this._CategoryID != value))
				{
					// After Category is loaded or assigned, CategoryID can change only through the
					// Category property; a direct write throws.
					if (this._Category.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CategoryID = value;
					this.SendPropertyChanged("CategoryID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TokenID", DbType="Decimal(18,0) NOT NULL")]
		public decimal TokenID
		{
			get
			{
				return this._TokenID;
			}
			set
			{
				if ((this._TokenID != value))
				{
					if (this._Token.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TokenID = value;
					this.SendPropertyChanged("TokenID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AppearancesCount", DbType="Decimal(18,0) NOT NULL")]
		public decimal AppearancesCount
		{
			get
			{
				return this._AppearancesCount;
			}
			set
			{
				if ((this._AppearancesCount != value))
				{
					this.SendPropertyChanging();
					this._AppearancesCount = value;
					this.SendPropertyChanged("AppearancesCount");
				}
			}
		}
		
		/// <summary>
		/// Per-source rows find this link through their Category_TokensID column, which matches
		/// this ID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Categories_Token_Category_Tokens_TokenSource", Storage="_Category_Tokens_TokenSources", ThisKey="ID", OtherKey="Category_TokensID")]
		public EntitySet<Category_Tokens_TokenSource> Category_Tokens_TokenSources
		{
			get
			{
				return this._Category_Tokens_TokenSources;
			}
			set
			{
				this._Category_Tokens_TokenSources.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Category_Categories_Token", Storage="_Category", ThisKey="CategoryID", OtherKey="ID", IsForeignKey=true)]
		public Category Category
		{
			get
			{
				return this._Category.Entity;
			}
			set
			{
				Category previousValue = this._Category.Entity;
				if (((previousValue != value) 
							|| (this._Category.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Category.Entity = null;
						// Both Category and Token keep a Categories_Tokens set, so changing either
						// reference moves this row between the matching sets.
						previousValue.Categories_Tokens.Remove(this);
					}
					this._Category.Entity = value;
					if ((value != null))
					{
						value.Categories_Tokens.Add(this);
						// A new Categories_Token that has not yet been inserted still has ID 0,
						// and any per-source row attached to it copies that 0 into
						// Category_TokensID.
						this._CategoryID = value.ID;
					}
					else
					{
						this._CategoryID = default(decimal);
					}
					this.SendPropertyChanged("Category");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Token_Categories_Token", Storage="_Token", ThisKey="TokenID", OtherKey="ID", IsForeignKey=true)]
		public Token Token
		{
			get
			{
				return this._Token.Entity;
			}
			set
			{
				Token previousValue = this._Token.Entity;
				if (((previousValue != value) 
							|| (this._Token.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Token.Entity = null;
						// The row leaves the old Token's set before joining the new one, so it is
						// never listed under two tokens at once.
						previousValue.Categories_Tokens.Remove(this);
					}
					this._Token.Entity = value;
					if ((value != null))
					{
						value.Categories_Tokens.Add(this);
						this._TokenID = value.ID;
					}
					else
					{
						this._TokenID = default(decimal);
					}
					this.SendPropertyChanged("Token");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Sets the row's Categories_Token, which copies this ID into its Category_TokensID and
		/// lists the row in this set.
		/// </summary>
		private void attach_Category_Tokens_TokenSources(Category_Tokens_TokenSource entity)
		{
			this.SendPropertyChanging();
			entity.Categories_Token = this;
		}
		
		/// <summary>
		/// Setting the reference to null resets the row's Category_TokensID to 0.
		/// </summary>
		private void detach_Category_Tokens_TokenSources(Category_Tokens_TokenSource entity)
		{
			this.SendPropertyChanging();
			entity.Categories_Token = null;
		}
	}

	/// <summary>
	/// Row of dbo.Category_Tokens_TokenSources: how often one category-token link appeared in one
	/// token source, keyed by the pair (Category_TokensID, TokenSourceID).
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Category_Tokens_TokenSources")]
	public class Category_Tokens_TokenSource : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private decimal _Category_TokensID;
		
		private decimal _TokenSourceID;
		
		private decimal _AppearancesCount;
		
		private EntityRef<Categories_Token> _Categories_Token;

		private EntityRef<TokenSource> _TokenSource;
		
		public Category_Tokens_TokenSource()
		{
			this._Categories_Token = default(EntityRef<Categories_Token>);
			this._TokenSource = default(EntityRef<TokenSource>);
		}
		
		/// <summary>
		/// This key is half of the composite primary key and also the foreign key to
		/// Categories_Token.ID.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Category_TokensID", DbType="Decimal(18,0) NOT NULL", IsPrimaryKey=true)]
		public decimal Category_TokensID
		{
			get
			{
				return this._Category_TokensID;
			}
			set
			{
				if ((this._Category_TokensID != value))
				{
					// Once Categories_Token is loaded or assigned, the key may change only through
					// that reference.
					if (this._Categories_Token.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._Category_TokensID = value;
					this.SendPropertyChanged("Category_TokensID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TokenSourceID", DbType="Decimal(18,0) NOT NULL", IsPrimaryKey=true)]
		public decimal TokenSourceID
		{
			get
			{
				return this._TokenSourceID;
			}
			set
			{
				if ((this._TokenSourceID != value))
				{
					if (this._TokenSource.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TokenSourceID = value;
					this.SendPropertyChanged("TokenSourceID");
				}
			}
		}
		
		/// <summary>
		/// This is the per-source share of a count, next to the AppearancesCount column on the
		/// parent Categories_Token.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AppearancesCount", DbType="Decimal(18,0) NOT NULL")]
		public decimal AppearancesCount
		{
			get
			{
				return this._AppearancesCount;
			}
			set
			{
				if ((this._AppearancesCount != value))
				{
					this.SendPropertyChanging();
					this._AppearancesCount = value;
					this.SendPropertyChanged("AppearancesCount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Categories_Token_Category_Tokens_TokenSource", Storage="_Categories_Token", ThisKey="Category_TokensID", OtherKey="ID", IsForeignKey=true)]
		public Categories_Token Categories_Token
		{
			get
			{
				return this._Categories_Token.Entity;
			}
			set
			{
				Categories_Token previousValue = this._Categories_Token.Entity;
				// The body runs when the link changes, or on the first assignment even if the
				// value is unchanged, so the key is always brought into line with the reference.
				if (((previousValue != value) 
							|| (this._Categories_Token.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Categories_Token.Entity = null;
						previousValue.Category_Tokens_TokenSources.Remove(this);
					}
					this._Categories_Token.Entity = value;
					if ((value != null))
					{
						value.Category_Tokens_TokenSources.Add(this);
						// The copied key is the parent's current ID; if the parent is not yet
						// inserted, that value is 0.
						this._Category_TokensID = value.ID;
					}
					else
					{
						this._Category_TokensID = default(decimal);
					}
					this.SendPropertyChanged("Categories_Token");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TokenSource_Category_Tokens_TokenSource", Storage="_TokenSource", ThisKey="TokenSourceID", OtherKey="ID", IsForeignKey=true)]
		public TokenSource TokenSource
		{
			get
			{
				return this._TokenSource.Entity;
			}
			set
			{
				TokenSource previousValue = this._TokenSource.Entity;
				// Mirrors Categories_Token: the row leaves the old source's set, joins the new one
				// and takes its ID.
				if (((previousValue != value) 
							|| (this._TokenSource.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._TokenSource.Entity = null;
						previousValue.Category_Tokens_TokenSources.Remove(this);
					}
					this._TokenSource.Entity = value;
					if ((value != null))
					{
						value.Category_Tokens_TokenSources.Add(this);
						this._TokenSourceID = value.ID;
					}
					else
					{
						// With no source the key goes back to 0, which is also the state of a
						// newly constructed row.
						this._TokenSourceID = default(decimal);
					}
					this.SendPropertyChanged("TokenSource");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Every property setter calls this before writing; nothing is sent when no listener is
		/// attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, this one carries the property's name, for example
		/// "TokenSource" after a reassignment.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
