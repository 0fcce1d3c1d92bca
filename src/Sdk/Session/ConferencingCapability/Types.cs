namespace SYRIVO.Sdk.Session.ConferencingCapability {
	/// <remarks/>
	public enum ConferenceStatus {

		/// <remarks/>
		Initial,

		/// <remarks/>
		Active,

		/// <remarks/>
		Terminated,
	}

	/// <remarks/>
	public enum ParticipantStatus {

		/// <remarks/>
		Invited,

		/// <remarks/>
		Connected,

		/// <remarks/>
		Disconnected,
	}
}
