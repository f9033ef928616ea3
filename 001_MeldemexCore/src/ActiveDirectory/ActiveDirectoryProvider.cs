/*
 * Looks up a user account in a directory over LDAP and maps a few of its attributes into an
 * ActiveDirectoryUserInfo. GetLdapPath reads the default naming context from RootDSE and turns it
 * into an LDAP path. GetUserInfo takes a path of that form plus a username, builds an escaped
 * filter, takes the first match and reads each attribute through GetProperty. Both public lookups
 * catch every exception and return null; GetUserInfo also logs the error.
 */
using System;
using System.DirectoryServices;
using System.Text;
using Meldemex.Core.Logging;

namespace Meldemex.Core.ActiveDirectory
{
	public class ActiveDirectoryProvider : IActiveDirectoryProvider
	{
		public ActiveDirectoryUserInfo GetUserInfo(string activeDirectoryUsername, string serverLdapPath)
		{
			try
			{
				using (var directoryEntry = new DirectoryEntry(serverLdapPath))
				{
					using (var searcher = new DirectorySearcher(directoryEntry))
					{
						// The username is escaped before it is concatenated, so its characters
						// cannot change the filter's structure; for example "a*b" becomes "a\2ab".
						searcher.Filter = "(&(objectClass=user)(SAMACcountName="  + EscapeLdapFilterValue(activeDirectoryUsername) + "))";

						// FindOne gives null when nothing matches, and GetProperty turns that into
						// empty strings, so an unknown user yields an object with every field
						// empty, not null.
						var searchResult = searcher.FindOne();

						// Email falls back to userPrincipalName when mail is absent or empty.
						return new ActiveDirectoryUserInfo
						{
							FirstName = GetProperty(searchResult, "givenName"),
							MiddleInitial = GetProperty(searchResult, "initials"),
							LastName = GetProperty(searchResult, "sn"),
							UserName = GetProperty(searchResult, "samaccountname"),
							Email = string.IsNullOrEmpty(GetProperty(searchResult, "mail"))
								? GetProperty(searchResult, "userprincipalname")
								: GetProperty(searchResult, "mail")
						};
					}
				}
			}
			catch (Exception e)
			{
				// Null here means the query failed, while a user who is not found gives empty
				// fields instead.
				this.LogError("Unable to query active directory. Exception: " + e.ToString());
				return null;
			}
		}

		public string GetLdapPath()
		{
			try
			{
				var dirEntry = new DirectoryEntry("LDAP://RootDSE");

				var defaultNamingContext = dirEntry.Properties["defaultNamingContext"][0].ToString();

				return "LDAP://" + defaultNamingContext;
			}
			catch
			{
				// Any failure, such as an unreachable directory or a missing attribute, gives
				// null.
				return null;
			}
		}

		/// <summary>
		/// Returns only the first value of a multi-valued attribute, and an empty string when there
		/// is no result or no such attribute.
		/// </summary>
		public static string GetProperty(SearchResult searchResult, string propertyName)
		{
			if (searchResult == null)
			{
				return string.Empty;
			}

			if (searchResult.Properties.Contains(propertyName) == false)
			{
				return string.Empty;
			}

			return searchResult.Properties[propertyName][0].ToString();
		}

		/// <summary>
		/// Replaces backslash, asterisk, parentheses and NUL with a backslash and two hex digits,
		/// as LDAP filter syntax requires; null or empty input gives an empty string.
		/// </summary>
		private static string EscapeLdapFilterValue(string value)
		{
			if (string.IsNullOrEmpty(value))
			{
				return string.Empty;
			}

			var builder = new StringBuilder();
			foreach (var ch in value)
			{
				switch (ch)
				{
					case '\\':
						builder.Append("\\5c");
						break;
					case '*':
						builder.Append("\\2a");
						break;
					case '(':
						builder.Append("\\28");
						break;
					case ')':
						builder.Append("\\29");
						break;
					case '\0':
						builder.Append("\\00");
						break;
					default:
						builder.Append(ch);
						break;
				}
			}

			return builder.ToString();
		}
	}

	public class ActiveDirectoryUserInfo
	{
		public string FirstName { get; set; }
		public string MiddleInitial { get; set; }
		public string LastName { get; set; }
		public string Email { get; set; }
		public string UserName { get; set; }
	}

	public interface IActiveDirectoryProvider
	{
		ActiveDirectoryUserInfo GetUserInfo(string activeDirectoryUsername, string serverLdapPath);

		/// <summary>
		/// The service's local active directory LDAP *server* path.
		/// Like: LDAP://DC=AD, DC=Example, DC=com
		/// </summary>
		string GetLdapPath();
	}
}
