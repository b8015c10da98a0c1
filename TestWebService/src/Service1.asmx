<%@ WebService Language="c#" Class="TestWebService.Service1" %>
