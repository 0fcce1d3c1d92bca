namespace SYRIVO.Sdk.Messaging.OneWayCapability {
    
    
    /// <remarks/>
    public enum MessageStatus {
        
        /// <remarks/>
        Initial,
        
        /// <remarks/>
        Sent,
        
        /// <remarks/>
        Delivered,
        
        /// <remarks/>
        Failed,
        
        /// <remarks/>
        Blocked,
        
        /// <remarks/>
        Retrying,
    }
}
