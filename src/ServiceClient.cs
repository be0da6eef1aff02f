/*
 * Static wrapper around the IFTServiceV1 proxy. Initialize must be called first to build the proxy
 * for a local or remote server. Each later call catches any exception, logs it and returns a
 * fallback: an empty list, null or false. Callers therefore see failures only through those
 * fallback values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FencingTime.Common;
using log4net;

using FencingTime.Api;
using FencingTime.Api.v1;

namespace FTDTUtil
{
	internal static class ServiceClient
	{
		public static void Initialize(string serverName)
		{
			string siteURL;
			if (serverName == null)
			{
				siteURL = string.Format("http://localhost:{0}/", s_localPort);
			}
			else
			{
				siteURL = string.Format(s_remoteUrl, serverName);
			}
			s_ftService = FTServiceFactory.GetServiceV1(siteURL, Guid.Empty.ToString());
		}

		public static List<Tournament> GetTournaments()
		{
			var tournaments = new List<Tournament>();
			// If Initialize was never called, the null proxy throws inside this try, and the empty
			// list is returned.
			try
			{
				tournaments = s_ftService.GetTournaments().ToList();
			}
			catch (Exception ex)
			{
				s_log.ErrorFormat("GetTournaments: {0}", ex.Message);
			}
			return tournaments;
		}

		public static Event GetEvent(long eventID)
		{
			Event evnt = null;
			try
			{
				// An ID of 0 returns null without contacting the service.
				if (eventID != 0)
				{
					evnt = s_ftService.GetEvent(eventID);
				}
			}
			catch (Exception ex)
			{
				s_log.ErrorFormat("GetEvent({0}): {1}", eventID, ex.Message);
			}
			return evnt;
		}

		public static List<Event> GetEvents(long tournID)
		{
			var events = new List<Event>();
			try
			{
				events = s_ftService.GetEvents(tournID).ToList();
			}
			catch (Exception ex)
			{
				s_log.ErrorFormat("GetEvents: {0}", ex.Message);
			}
			return events;
		}

		public static List<CallRoomBout> GetCallRoomBouts(long tournID)
		{
			// Starts as an empty list, so a failed call still yields an empty result from ToList.
			IEnumerable<CallRoomBout> bouts = new List<CallRoomBout>();
			try
			{
				bouts = s_ftService.GetCallRoomBouts(tournID);
			}
			catch (Exception ex)
			{
				s_log.ErrorFormat("GetCallRoomBouts({0}): {1}", tournID, ex.Message);
			}
			return bouts.ToList();
		}

		public static TeamDrawMatchSet GetTeamDrawMatchSet(long eventID)
		{
			// Stays null on failure, so callers must check for null.
			TeamDrawMatchSet tdms = null;
			try
			{
				tdms = s_ftService.GetTeamDrawMatchSet(eventID);
			}
			catch (Exception ex)
			{
				s_log.ErrorFormat("GetTeamDrawMatchSet: {0}", ex.Message);
			}
			return tdms;
		}

		public static List<TeamDrawTeamMatch> GetTeamDrawMatches(long roundID, long treeID, int tableSize)
		{
			var matches = new List<TeamDrawTeamMatch>();
			try
			{
				matches = s_ftService.GetTeamDrawMatches(roundID, treeID, tableSize).ToList();
			}
			catch (Exception ex)
			{
				s_log.ErrorFormat("GetTeamDrawMatches: {0}", ex.Message);
			}
			return matches;
		}

		public static bool SetTeamDrawSides(long roundID, List<TeamDrawTeamMatch> matches)
		{
			var success = false;
			try
			{
				// False means either a caught failure or the service itself returning false.
				success = s_ftService.SetTeamDrawSides(roundID, matches);
			}
			catch (Exception ex)
			{
				s_log.ErrorFormat("SetTeamDrawSides: {0}", ex.Message);
			}
			return success;
		}

		/// <summary>
		/// Default values, tagged with preference section and key names.
		/// </summary>
		[FTPreference("Server", "LocalPort")]
		private static int s_localPort = 50711;

		/// <summary>
		/// The {0} placeholder receives the server name in Initialize.
		/// </summary>
		[FTPreference("Server", "RemoteUrl")]
		private static string s_remoteUrl = "http://{0}/FTWeb/";

		private static IFTServiceV1 s_ftService;

		private static ILog s_log = LogManager.GetLogger(typeof(ServiceClient));
	}
}
