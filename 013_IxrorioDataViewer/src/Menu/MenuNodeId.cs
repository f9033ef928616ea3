/*
 * Identifies a menu entry by its MenuNodeLevel alone. Two ids are equal when they hold the same
 * level, the hash code is the level's integer value, and the text form is the level's name.
 */
using System;
using Ixrorio.DataViewer.Menu.Configuration;

namespace Ixrorio.DataViewer.Menu
{
    public class MenuNodeId : IEquatable<MenuNodeId>
    {
        public bool Equals(MenuNodeId other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return MenuNodeLevel == other.MenuNodeLevel;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // The type must match exactly, so an instance of a subclass never equals a base
            // instance, even with the same level.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((MenuNodeId)obj);
        }

        public override int GetHashCode()
        {
            // Equal ids share a level and so share a hash, which keeps dictionary and set lookups
            // consistent.
            return (int)MenuNodeLevel;
        }

        /// <summary>
        /// Calls the static object.Equals, which handles null on either side before calling the
        /// override. Two null ids compare equal, and a null id never equals a non-null one.
        /// </summary>
        public static bool operator ==(MenuNodeId left, MenuNodeId right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(MenuNodeId left, MenuNodeId right)
        {
            return !Equals(left, right);
        }

        public MenuNodeId(MenuNodeLevel menuNodeLevel)
        {
            MenuNodeLevel = menuNodeLevel;
        }

        public override string ToString()
        {
            return MenuNodeLevel.ToString();
        }

        public MenuNodeLevel MenuNodeLevel { get; private set; }
    }
}
