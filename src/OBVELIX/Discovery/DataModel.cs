/*
 * Maps categories and tokens to LINQ to SQL rows. Each keeps a decimal identity ID that the
 * database generates and copies back on insert. Each also holds EntitySets of the link rows that
 * point at it, and adding or removing a row in a set runs a callback that sets or clears that
 * row's reference back to this entity, so both ends stay in step. Every write raises
 * PropertyChanging before and PropertyChanged after, which lets a DataContext track changes. A
 * category appears in Categories_Category rows in two roles, as child and as parent.
 */
#pragma warning disable 1591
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
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Categories")]
	public class Category : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance serves every PropertyChanging call, whose property name is empty
		/// rather than the name of the changed property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private decimal _ID;
		
		private EntitySet<Categories_Category> _ParentLinks;
		
		private EntitySet<Categories_Category> _ChildLinks;
		
		private EntitySet<Categories_Token> _Categories_Tokens;
		
		public Category()
		{
			this._ParentLinks = new EntitySet<Categories_Category>(new Action<Categories_Category>(this.attach_ParentLinks), new Action<Categories_Category>(this.detach_ParentLinks));
			this._ChildLinks = new EntitySet<Categories_Category>(new Action<Categories_Category>(this.attach_ChildLinks), new Action<Categories_Category>(this.detach_ChildLinks));
			this._Categories_Tokens = new EntitySet<Categories_Token>(new Action<Categories_Token>(this.attach_Categories_Tokens), new Action<Categories_Token>(this.detach_Categories_Tokens));
		}
		
		/// <summary>
		/// The ID stays 0 until the row is inserted; AutoSync.OnInsert then reads the generated
		/// value back into this property.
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
				// Assigning the same value raises no events, so an unchanged field is not reported
				// as changed.
				if ((this._ID != value))
				{
					// Changing is raised before the field is written, so a listener can still read
					// the old value.
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		/// <summary>
		/// Holds the link rows whose ChildID equals this ID, that is, the links in which this
		/// category is the child; each row's Parent is one of its parents.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Category_Categories_Category_Child", Storage="_ParentLinks", ThisKey="ID", OtherKey="ChildID")]
		public EntitySet<Categories_Category> ParentLinks
		{
			get
			{
				return this._ParentLinks;
			}
			set
			{
				// Assign replaces the contents of the existing set rather than the set itself, so
				// the attach and detach callbacks stay wired.
				this._ParentLinks.Assign(value);
			}
		}
		
		/// <summary>
		/// The mirror of ParentLinks: it holds the rows whose ParentID equals this ID, where this
		/// category is the parent.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Category_Categories_Category_Parent", Storage="_ChildLinks", ThisKey="ID", OtherKey="ParentID")]
		public EntitySet<Categories_Category> ChildLinks
		{
			get
			{
				return this._ChildLinks;
			}
			set
			{
				this._ChildLinks.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Category_Categories_Token", Storage="_Categories_Tokens", ThisKey="ID", OtherKey="CategoryID")]
		public EntitySet<Categories_Token> Categories_Tokens
		{
			get
			{
				return this._Categories_Tokens;
			}
			set
			{
				this._Categories_Tokens.Assign(value);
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
		/// Runs when a link is added to ParentLinks, and pointing the link's Child here keeps the
		/// other end in step. The category raises Changing first because its own set changed.
		/// </summary>
		private void attach_ParentLinks(Categories_Category entity)
		{
			this.SendPropertyChanging();
			entity.Child = this;
		}
		
		/// <summary>
		/// Runs on removal and clears the link's Child, so a removed link no longer points here.
		/// </summary>
		private void detach_ParentLinks(Categories_Category entity)
		{
			this.SendPropertyChanging();
			entity.Child = null;
		}
		
		private void attach_ChildLinks(Categories_Category entity)
		{
			this.SendPropertyChanging();
			entity.Parent = this;
		}
		
		private void detach_ChildLinks(Categories_Category entity)
		{
			this.SendPropertyChanging();
			entity.Parent = null;
		}
		
		private void attach_Categories_Tokens(Categories_Token entity)
		{
			this.SendPropertyChanging();
			entity.Category = this;
		}
		
		private void detach_Categories_Tokens(Categories_Token entity)
		{
			this.SendPropertyChanging();
			entity.Category = null;
		}
	}

	/// <summary>
	/// Follows the same pattern as Category with one association: Categories_Tokens holds the count
	/// rows whose TokenID equals this ID.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Tokens")]
	public class Token : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private decimal _ID;
		
		private EntitySet<Categories_Token> _Categories_Tokens;
		
		public Token()
		{
			this._Categories_Tokens = new EntitySet<Categories_Token>(new Action<Categories_Token>(this.attach_Categories_Tokens), new Action<Categories_Token>(this.detach_Categories_Tokens));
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Token_Categories_Token", Storage="_Categories_Tokens", ThisKey="ID", OtherKey="TokenID")]
		public EntitySet<Categories_Token> Categories_Tokens
		{
			get
			{
				return this._Categories_Tokens;
			}
			set
			{
				this._Categories_Tokens.Assign(value);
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
		
		private void attach_Categories_Tokens(Categories_Token entity)
		{
			this.SendPropertyChanging();
			entity.Token = this;
		}
		
		private void detach_Categories_Tokens(Categories_Token entity)
		{
			this.SendPropertyChanging();
			entity.Token = null;
		}
	}
}
