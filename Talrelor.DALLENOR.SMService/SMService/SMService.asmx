<%@ WebService Language="C#" Class="Talrelor.DALLENOR.SMService, Talrelor.DALLENOR.SMService" %>
