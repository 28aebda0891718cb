/*
 * Extension methods that treat an album's photos as a set keyed by photo Id: null-or-empty check,
 * membership test, add-if-absent and removal.
 */
using System;
using System.Linq;

namespace Bradetec.Libraries.Common.Models.Extensions
{
	public static class AlbumExtension
	{
		public static bool IsNullOrEmpty(this Album album)
		{
			if (album == null)
			{
				return true;
			}
			if (album.Photos == null)
			{
				return true;
			}
			return !album.Photos.Any();
		}

		public static bool Contains(this Album album, Photo photo)
		{
			if (photo == null)
			{
				return false;
			}

			if (album.IsNullOrEmpty())
			{
				return false;
			}

			// Matches by Id, not by reference, so a different Photo instance with the same Id
			// counts as present and Add skips it.
			return album.Photos.Any(p => p.Id.Equals(photo.Id));
		}

		public static void Add(this Album album, Photo photo)
		{
			if (album.Contains(photo))
			{
				return;
			}

			album.Photos.Add(photo);
		}

		public static void Remove(this Album album, Photo photo)
		{
			if (album.IsNullOrEmpty())
			{
				return;
			}

			// RemoveAll drops every photo with that Id, duplicates included.
			album.Photos.RemoveAll(x => x.Id.Equals(photo.Id));
		}
	}
}
