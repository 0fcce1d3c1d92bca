namespace SYRIVO.Sdk.Messaging.InboundCapability {
    
    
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
