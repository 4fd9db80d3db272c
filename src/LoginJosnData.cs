/*
 * Serializable shape of a login configuration JSON. It holds version strings, flags and service
 * addresses, all kept as text, plus a list of server entries with ip, port and zone. Unity
 * serialization matches fields by name, so these snake_case names must equal the JSON keys; a
 * renamed field is left unfilled.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class LoginData
{
    [SerializeField]
    public string ip;
    /// <summary>
    /// Kept as a string, so a numeric port must be parsed before use.
    /// </summary>
    [SerializeField]
    public string port;
    [SerializeField]
    public string arraignment;
    [SerializeField]
    public string zoneId;
	[SerializeField]
	public string locId;
}

[Serializable]
public class LoginJosnData
{
    [SerializeField]
    public string version;
    [SerializeField]
    public string min_version;
    [SerializeField]
    public string app_update_url;
    [SerializeField]
    public string app_rate_url;
    [SerializeField]
    public string homesite_url;
    [SerializeField]
    public string news_url;
    [SerializeField]
    public string build_mode;
    /// <summary>
    /// Flags such as maintenance and disable_share arrive as text, not booleans.
    /// </summary>
    [SerializeField]
    public string maintenance;
    [SerializeField]
    public string disable_share;
    [SerializeField]
    public string user_config_share_url;
    [SerializeField]
    public string user_feedback_url;
    [SerializeField]
    public string arraignment_manifest_url;
    [SerializeField]
    public string arraignment_asserts_url;
    [SerializeField]
    public string manifest_url;
    [SerializeField]
    public string asserts_url;
	[SerializeField]
	public string tv_url;
    [SerializeField]
    public string game_user_url;
    [SerializeField]
    public string vip_exchange_url;
    [SerializeField]
    public string vip_url;
    [SerializeField]
    public string discount_url;
    [SerializeField]
    public string document_url;
    [SerializeField]
    public string hosts_url;
    [SerializeField]
    public string community_url;
    [SerializeField]
    public string share_url;
    [SerializeField]
    public string kickversion;

	/// <summary>
	/// Each entry is one LoginData server record.
	/// </summary>
	[SerializeField]
    public List<LoginData> ip_data;
}
