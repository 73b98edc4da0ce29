/*
 * Gives static text copy and paste through UniClipboard, which lazily creates one IBoard and
 * forwards every call to it. AndroidBoard calls the static setText and getText methods of a Java
 * clipboard class. StandardBoard reads and writes GUIUtility.systemCopyBuffer by reflection and
 * caches the property it finds. The board getter only ever creates AndroidBoard.
 */
using UnityEngine;

using System;
using System.Reflection;

internal interface IBoard
{
		void SetText (string str);

		string GetText ();
}


/// <summary>
/// Standart board.
/// </summary>
internal class StandardBoard : IBoard
{
		private static PropertyInfo m_systemCopyBufferProperty;
		
    private static PropertyInfo GetSystemCopyBufferProperty()
    {
        // The lookup runs once. The public static property is tried first, then a non-public one,
        // and if both are missing it throws.
        if (m_systemCopyBufferProperty == null) {
            Type T = typeof(GUIUtility);
            m_systemCopyBufferProperty = T.GetProperty("systemCopyBuffer",BindingFlags.Static | BindingFlags.Public);
            if (m_systemCopyBufferProperty == null) {
                m_systemCopyBufferProperty = T.GetProperty("systemCopyBuffer",BindingFlags.Static | BindingFlags.NonPublic);
            }
            if (m_systemCopyBufferProperty == null) {
                throw new Exception("Can't access internal member 'GUIUtility.systemCopyBuffer' it may have been removed / renamed");
            }
        }
        return m_systemCopyBufferProperty;
    }
	
		public  void SetText (string str)
		{
				PropertyInfo p = GetSystemCopyBufferProperty ();
				// The target is null because the property is static.
				p.SetValue (null, str, null);

		}

		public  string GetText ()
		{
				PropertyInfo p = GetSystemCopyBufferProperty ();
				return (string)p.GetValue (null, null);
		}

}

/// <summary>
/// Android board.
/// </summary>
internal class AndroidBoard : IBoard
{
    /// <summary>
    /// The Java class handle is created with each AndroidBoard, and UniClipboard's cached board
    /// means that happens once.
    /// </summary>
    AndroidJavaClass cb = new AndroidJavaClass("jp.ne.donuts.uniclipboard.Clipboard");

    public void SetText(string str)
    {
        Debug.Log("Set Text At AndroidBoard: " + str);
        cb.CallStatic("setText", str);

    }

    public string GetText()
    {
        return cb.CallStatic<string>("getText");

    }
}

public class UniClipboard
{
		static IBoard _board = null;
		static IBoard board {
				get { 
						if (_board == null) {
								_board = new AndroidBoard ();
								return _board;
						} else {
								return _board;
						}
				}
		}


		public static void SetText (string str)
		{
				board.SetText (str);
		}

		public static string GetText ()
		{
				return board.GetText ();
		}
}
