/*
 * A List<Article> tied to an AppliComponent whose scene resolves object ids. The constructors fill
 * the list from a comma-separated id string, which is either given directly or returned by
 * SceneGetObjectIdList for a filter built from a FilterClauseDict. Filtered and Sort turn the list
 * into ids with ToIds, pass them through the scene, and return a new list. The static Sum helpers
 * total a numeric value across the articles. Lists built with the parameterless constructor have a
 * null CurrentAppli.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ALVIMEX.SDKComponent;
using ALVIMEX.SDK;
using ALVIMEX.FilterBuilder;
using ALVIMEX.StringTools;
using ALVIMEX.RealTime;
using ALVIMEX.Kernel;
using ALVIMEX.Kernel.SysKern;
using ALVIMEX.IO.Wrap;
using ALVIMEX.SDKWrapperConst;
using ALVIMEX.Interop;
using ALVIMEX.IO;
using ALVIMEX.InSitu;

namespace ALVIMEX.Model
{
	public class Articles : List<Article>
	{
		public static double SumObjectKeywordInfo(Articles articles, string keyword ){
			double sum = 0 ;
			if ( articles != null ){
				if ( articles.Count > 0 ){
					foreach ( Article article in articles ){
						string value = article.ObjectGetKeywordInfo( keyword );
						if ( string.IsNullOrEmpty( value ) == false ){
							sum += value.ToDouble();
						}
					}
				}
			}
			return sum ;
		}

		/// <summary>
		/// Unlike the keyword sum, every article adds whatever GetDoubleInfo returns.
		/// </summary>
		public static  double SumObjectInfo( Articles articles , SceneEnum.ObjectInfo info ){
			double sum = 0 ;
			if ( articles != null ){
				if ( articles.Count > 0 ){
					foreach ( Article article in articles ){
						sum += article.GetDoubleInfo( info ) ;
					}
				}
			}
			return sum  ;
		}
		
		public AppliComponent CurrentAppli{ get; private set; }
		public Articles( ) { CurrentAppli  = null ; }

		/// <summary>
		/// ids is a comma-separated list such as "12,15,,20"; empty entries are skipped, so that
		/// example gives three articles.
		/// </summary>
		public Articles( AppliComponent appli , string ids){
			CurrentAppli = appli;
			this.BuildFromIds( appli, ids);
		}

		
	
		
		/// <summary>
		/// Copies the element references and the application, so the two lists share the same
		/// Article instances.
		/// </summary>
		public Articles(Articles articles){
			CurrentAppli = articles.CurrentAppli;
			Clear();
			Append( articles );
		}

		/// <summary>
		/// Adds the catalog code and two InSitu flags set to "1" to the caller's catalogfilter,
		/// changing that object, before turning it into a filter clause.
		/// </summary>
		public Articles( AppliComponent appli , FilterClauseDict catalogfilter ,  string catalogcode ){
			CurrentAppli = appli;
			catalogfilter.Add( SceneEnum.ObjectInfo.C_NamingTagClassProc  , catalogcode );
			catalogfilter.Add( SceneEnum.ObjectInfo.C_ElemIsKDInSitumodif , "1" );
			catalogfilter.Add( SceneEnum.ObjectInfo.C_ElemIsKDInSitu      , "1" );
			string ids = appli.Scene.SceneGetObjectIdList( null ,  catalogfilter.ToFilterClause() ) ;
			this.BuildFromIds( appli, ids ) ;
			
		}
		
		/// <summary>
		/// Selects scene objects by catalog file name and block reference.
		/// </summary>
		public Articles( AppliComponent appli , string catalogFileName , string blockRef ){
			CurrentAppli = appli;
			FilterClauseDict industrial = new FilterClauseDict();
			industrial.Add( SceneEnum.ObjectInfo.C_CatalogFileName , catalogFileName );
			industrial.Add( SceneEnum.ObjectInfo.C_BlockRef        , blockRef         );
			string ids = appli.Scene.SceneGetObjectIdList( null , industrial.ToFilterClause() ) ;
			this.BuildFromIds( appli, ids ) ;
		}
		
		public void Append( Articles another ){
			this.AddRange( another );
		}
		
		/// <summary>
		/// An empty ids string splits into one empty entry, which the IsNullOrEmpty test drops,
		/// leaving the list empty.
		/// </summary>
		private void BuildFromIds( AppliComponent appli , string ids){
			var strIds = ids.Split(',');
			if ( strIds.Count() > 0 ){
				foreach ( string id in strIds) {
					if ( string.IsNullOrEmpty( id ) == false ){
						this.Add( new Article( appli , id ) );
					}
				}
			}
		}
		
		/// <summary>
		/// Throws ArgumentOutOfRangeException on an empty list, so check IsEmpty first.
		/// </summary>
		public Article First( ){
			return this.ElementAt( 0 ) ;
		}
		
		public bool IsEmpty( ){
			return this.Count == 0  ;
		}
		
		override public string ToString( ){
			if ( IsEmpty( ) ){
				return "ArticleList is Empty";
			}
			string s = string.Empty;
			foreach ( Article a in this){
				s = s + a.ToString() + "\r\n" ;
			}
			return s ;
		}
		
		/// <summary>
		/// Produces the format that BuildFromIds reads: ids 3, 7 and 9 give "3,7,9", with no
		/// trailing comma. An empty list gives an empty string.
		/// </summary>
		public string ToIds( )
		{
			string ids = string.Empty;

			{
				var i   = 0;
				Article article ;
				for ( i = 0; i < this.Count  ;i++) {
					article = this[i];
					ids += article.ObjectId.ToString();
					if ( i < this.Count -1 ) {
						ids += ",";
					}
				}
			}
			return ids;
		}
		

		
		/// <summary>
		/// Joins each article's sub-objects in list order; the resulting list has no CurrentAppli.
		/// </summary>
		public Articles GetSubObjectList( string filterClause ){
			Articles subarticles = new Articles( );
			foreach ( Article l in this ){
				var sub = l.GetSubObjectList( filterClause );
				subarticles.AddRange( sub );
			}
			return subarticles;
		}
		
		/// <summary>
		/// An empty clause returns this same instance, not a copy. Otherwise the scene filters the
		/// current ids and a new list is built from its answer.
		/// </summary>
		public Articles Filtered( string filterClause ){
			if ( string.IsNullOrEmpty( filterClause ) ){
				return this ;
			}
			string ids = this.CurrentAppli.Scene.SceneGetObjectIdList( this.ToIds(),   filterClause  ) ;
			return new Articles( CurrentAppli , ids );
		}
		
		public Articles Sort( string sortClause ){
			if ( string.IsNullOrEmpty( sortClause ) ){
				return this ;
			}
			this.ToIds();
			string ids = this.CurrentAppli.Scene.SceneSortObjectIdList( this.ToIds(),  sortClause );
			return new Articles( CurrentAppli , ids );
		}
	}
}
